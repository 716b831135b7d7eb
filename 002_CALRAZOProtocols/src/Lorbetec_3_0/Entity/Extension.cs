/*
 * Holds the recognised values of Order.Extensions.
 */
using System.Collections.Generic;

namespace CALRAZO.Protocols.Lorbetec_3_0.Entity
{
    public class Extension
    {
        public const string Default = null;
        public const string AllData = "1";
        /// <summary>
        /// Because Default is null, Codes.Contains(null) returns true.
        /// </summary>
        public static HashSet<string> Codes = new HashSet<string> { Default, AllData };

    }
}
