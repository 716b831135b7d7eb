/*
 * Provider details for an entrepreneur. They combine the personal fields of a consumer, including
 * both identity number types and a document number, with registration data, several addresses and
 * a list of representatives.
 */
namespace CALRAZO.Protocols.Solnonix_3_2.Schema.Output
{
    using CALRAZO.Protocols.Solnonix_3_2.Schema.Common;
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;

    [Serializable()]
    public partial class ProviderEntrepreneur
    {
        public string Name { get; set; }

        public NonConsumerIdentityNumber NonConsumerIdentityNumber { get; set; }

        public string FirstName { get; set; }

        public string Surname { get; set; }

        /// <summary>
        /// Written only when false. The constructor sets true, so an absent attribute reads back as
        /// true.
        /// </summary>
        [XmlAttribute("isPolishCitizen")]
        [DefaultValue(true)]
        public bool IsPolishCitizen { get; set; }

        public string SecondName { get; set; }

        public Address MailingAddress { get; set; }

        public Address ResidenceAddress { get; set; }

        public Address SeatAddress { get; set; }

        public ConsumerIdentityNumber ConsumerIdentityNumber { get; set; }

        public DocumentNumber DocumentNumber { get; set; }

        public string RegistrationNumber { get; set; }

        public string RegistryName { get; set; }

        public string Regon { get; set; }

        public string Selvimex { get; set; }

        /// <summary>
        /// Serialized as a Representatives wrapper holding Representative elements, with no xsi:nil
        /// items. A null array writes no wrapper, while an empty one writes an empty wrapper.
        /// </summary>
        [XmlArrayItem("Representative", IsNullable = false)]
        public Representative[] Representatives { get; set; }

        public ProviderEntrepreneur()
        {
            this.IsPolishCitizen = true;
        }
    }
}
