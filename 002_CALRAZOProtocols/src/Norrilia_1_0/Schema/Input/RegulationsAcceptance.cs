/*
 * Records acceptance of regulations; AcceptanceDate has no date DataType, so it is written as a
 * full date and time.
 */
using System;

namespace CALRAZO.Protocols.Norrilia_1_0.Schema.Input
{
    [SerializableAttribute()]
    public class RegulationsAcceptance
    {
        public string RegulationsId { get; set; }

        public DateTime AcceptanceDate { get; set; }

        public string ClientIP { get; set; }

        public RegulationsAcceptance() { }
    }
}
