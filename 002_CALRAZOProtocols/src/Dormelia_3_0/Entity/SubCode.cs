/*
 * Defines the two sub-order codes, and Codes lists both so that a sub-order's code can be checked
 * for membership.
 */
using System.Collections.Generic;

namespace CALRAZO.Protocols.Dormelia_3_0.Entity
{
    public static class SubCode
    {
        public const string Obligation = "OBL";
        public const string Notification = "NTC";

        static SubCode()
        {
            Codes = new[]
            {
                Obligation,
                Notification
            };
        }

        public static IList<string> Codes { get; private set; }
    }
}
