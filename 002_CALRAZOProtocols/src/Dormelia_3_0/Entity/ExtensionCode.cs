/*
 * Lists the one-letter extension codes, and Codes holds all four so callers can check whether a
 * code is known.
 */
using System.Collections.Generic;

namespace CALRAZO.Protocols.Dormelia_3_0.Entity
{
    public static class ExtensionCode
    {
        public const string SUSPEND = "S";
        public const string UNSUSPEND = "U";
        public const string VERIFY = "V";
        public const string REMOVE = "R";
        
        static ExtensionCode()
        {
            Codes = new[]
            {
                SUSPEND,
                UNSUSPEND,
                VERIFY,
                REMOVE
            };
        }

        /// <summary>
        /// Holds an array behind IList, so Add or Remove on it throws NotSupportedException.
        /// </summary>
        public static IList<string> Codes { get; private set; }
    }
}
