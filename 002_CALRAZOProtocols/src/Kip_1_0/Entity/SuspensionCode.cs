/*
 * Defines the suspended and not-suspended codes as string constants; Codes lists Suspended (02)
 * before NotSuspended (01), so its order differs from the numeric one.
 */
using System.Collections.Generic;

namespace CALRAZO.Protocols.Kip_1_0.Entity
{
    public static class SuspensionCode
    {
        public const string NotSuspended = "01";

        public const string Suspended = "02";

        static SuspensionCode()
        {
            Codes = new[]
                        {
                            Suspended,
                            NotSuspended
                        };
        }

        public static IList<string> Codes { get; private set; }
    }
}
