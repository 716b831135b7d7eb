/*
 * Describes a company with representatives, company name, identity number, branch, seat and
 * correspondence addresses and contacts. Each is a child element and is left out when null.
 */
using System;

namespace CALRAZO.Protocols.Norrilia_1_0.Schema.Common
{
    [Serializable]
    public class LegalPerson
    {
        public Representatives Representatives { get; set; }

        public string CompanyName { get; set; }

        public NonConsumerIdentityNumber NonConsumerIdentityNumber { get; set; }

        public string Branch { get; set; }

        public Address SeatAddress { get; set; }

        public Address CorrespondenceAddress { get; set; }

        public Contacts Contacts { get; set; }
    }
}
