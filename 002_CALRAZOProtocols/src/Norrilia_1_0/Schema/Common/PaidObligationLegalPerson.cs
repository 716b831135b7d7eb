/*
 * Identifies a company by name, identity number and seat address.
 */
using System;

namespace CALRAZO.Protocols.Norrilia_1_0.Schema.Common
{
    [Serializable]
    public class PaidObligationLegalPerson
    {
        public string Name { get; set; }

        public NonConsumerIdentityNumber IdentityNumber { get; set; }

        public Address SeatAddress { get; set; }
    }
}
