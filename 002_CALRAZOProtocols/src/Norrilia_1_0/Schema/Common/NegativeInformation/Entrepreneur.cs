/*
 * Describes an entrepreneur named in negative information. It combines personal fields, such as
 * names, identity and document numbers and residence address, with company fields, such as seat
 * address, registry data and representatives.
 */
using System;
using System.ComponentModel;

namespace CALRAZO.Protocols.Norrilia_1_0.Schema.Common.NegativeInformation
{
    /// <summary>
    /// The distinct XML type name keeps this class apart from Common.Entrepreneur, which has the
    /// same class name, when XmlSerializer builds its type map.
    /// </summary>
    [System.Serializable]
    [System.Xml.Serialization.XmlTypeAttribute("NegInfEntrepreneur")]
    public class Entrepreneur
    {
        public string FirstName { get; set; }

        public string SecondName { get; set; }

        public string Surname { get; set; }

        public ConsumerIdentityNumber ConsumerIdentityNumber { get; set; }

        public DocumentNumber DocumentNumber { get; set; }

        public Address ResidenceAddress { get; set; }

        public Address SeatAddress { get; set; }

        public Address CorrespondenceAddress { get; set; }

        /// <summary>
        /// Uses the EntrepreneurRepresentatives wrapper, whose items carry names only.
        /// </summary>
        public EntrepreneurRepresentatives Representatives { get; set; }

        public string CompanyName { get; set; }

        public NonConsumerIdentityNumber NonConsumerIdentityNumber { get; set; }

        public string Branch { get; set; }

        public string RegistrationNumber { get; set; }

        public string RegistryName { get; set; }

        public string Regon { get; set; }

        public string Selvimex { get; set; }

        /// <summary>
        /// True is the default, so it is written only when false; a new instance starts true,
        /// so a missing attribute reads back as true.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("isPolishCitizen")]
        [DefaultValue(true)]
        public bool IsPolishCitizen { get; set; } = true;
    }
}
