/*
 * Defines the Status values of a result row, "1" for success and "0" for error, which Protocol
 * compares against.
 */
using System.Collections.Generic;

namespace CALRAZO.Protocols.Violet_1_0.Entity
{
    public class StatusCode
    {
        public const string Success = "1";
        public const string Error = "0";

        static StatusCode()
        {
            Codes = new string[] { Success, Error };
        }

        public static IList<string> Codes { get; set; }
    }
}
