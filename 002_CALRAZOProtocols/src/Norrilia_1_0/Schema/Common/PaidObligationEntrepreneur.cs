/*
 * Identifies an entrepreneur by name, identity number and up to three addresses, each left out of
 * the XML when null.
 */
using System;

namespace CALRAZO.Protocols.Norrilia_1_0.Schema.Common
{
    [Serializable]
    public class PaidObligationEntrepreneur
    {
        public string Name { get; set; }

        public NonConsumerIdentityNumber IdentityNumber { get; set; }

        public Address SeatAddress { get; set; }

        public Address MailingAddress { get; set; }

        public Address ResidenceAddress { get; set; }
    }
}
