/*
 * Describes a company named in negative information, with representatives, seat address and
 * company and registry data as child elements.
 */
using System;

namespace CALRAZO.Protocols.Norrilia_1_0.Schema.Common.NegativeInformation
{
    /// <summary>
    /// The NegInfLegalPerson type name keeps this class apart from Common.LegalPerson, which shares
    /// its class name, in XmlSerializer's type map.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("NegInfLegalPerson")]
    public class LegalPerson
    {
        public LegalPersonRepresentatives Representatives { get; set; }

        public Address SeatAddress { get; set; }

        public string CompanyName { get; set; }

        public NonConsumerIdentityNumber NonConsumerIdentityNumber { get; set; }

        public string Branch { get; set; }

        public string RegistrationNumber { get; set; }

        public string RegistryName { get; set; }

        public string Regon { get; set; }

        public string Selvimex { get; set; }
    }
}
