/*
 * Holds the one-letter codes for true ("T") and false ("N"), and a list of both.
 */
using System.Collections.Generic;

namespace CALRAZO.Protocols.Protocols.Warren_1_0.Entity
{
    public class BooleanCode
    {
        public const string TrueCode = "T";
        public const string FalseCode = "N";
        public static IList<string> Codes { get; set; } = new[] { TrueCode, FalseCode };
    }
}
