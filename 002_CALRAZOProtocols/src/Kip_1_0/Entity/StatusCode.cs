/*
 * Defines the success and error status codes as string constants and gathers both into Codes in
 * the static constructor.
 */
using System.Collections.Generic;

namespace CALRAZO.Protocols.Kip_1_0.Entity
{
    public static class StatusCode
    {
        public const string Success = "01";

        public const string Error = "02";

        static StatusCode()
        {
            Codes = new[]
                        {
                           Success,
                           Error
                        };
        }

        public static IList<string> Codes { get; private set; }
    }
}
