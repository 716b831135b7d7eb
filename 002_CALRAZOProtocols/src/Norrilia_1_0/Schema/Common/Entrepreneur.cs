/*
 * Describes an entrepreneur with names, company data, an identity number, seat and correspondence
 * addresses and contacts. Each is a child element and is left out when null.
 */
using System;

namespace CALRAZO.Protocols.Norrilia_1_0.Schema.Common
{
    [Serializable]
    public class Entrepreneur
    {
        public string FirstName { get; set; }

        public string Surname { get; set; }

        public string CompanyName { get; set; }

        public NonConsumerIdentityNumber NonConsumerIdentityNumber { get; set; }

        public string Branch { get; set; }

        public Address SeatAddress { get; set; }

        public Address CorrespondenceAddress { get; set; }

        public Contacts Contacts { get; set; }
    }
}
