/*
 * Holds the single address code "01" as a constant and exposes it through the Codes list, built
 * once in the static constructor.
 */
using System.Collections.Generic;

namespace CALRAZO.Protocols.Kip_1_0.Entity
{
    public class AddressCode
    {
        public const string FullAddress = "01";

        static AddressCode()
        {
            Codes = new[]
                        {
                            FullAddress
                        };
        }

        public static IList<string> Codes { get; private set; }
    }
}
