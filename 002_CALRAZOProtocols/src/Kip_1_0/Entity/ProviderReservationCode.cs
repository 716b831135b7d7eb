/*
 * Defines the reserved and not-reserved provider codes as string constants and gathers both into
 * Codes once, in the static constructor.
 */
using System.Collections.Generic;

namespace CALRAZO.Protocols.Kip_1_0.Entity
{
    public static class ProviderReservationCode
    {
        public const string Reserved = "01";

        public const string NotReserved = "02";

        static ProviderReservationCode()
        {
            Codes = new[]
                        {
                           Reserved,
                           NotReserved
                        };
        }

        public static IList<string> Codes { get; private set; }
    }
}
