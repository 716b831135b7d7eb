/*
 * Defines the three objections status codes as string constants and collects them into Codes once,
 * in the static constructor, so the allowed values can be enumerated together.
 */
using System.Collections.Generic;

namespace CALRAZO.Protocols.Kip_1_0.Entity
{
    public class ObjectionsStatusCode
    {
        public const string NoObjections = "01";

        public const string Objections = "02";

        public const string PartialObjections = "03";

        static ObjectionsStatusCode()
        {
            Codes = new[]
                        {
                            NoObjections,
                            Objections,
                            PartialObjections
                        };
        }

        public static IList<string> Codes { get; private set; }
    }
}
