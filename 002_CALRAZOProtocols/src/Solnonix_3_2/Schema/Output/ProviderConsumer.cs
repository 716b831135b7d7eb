/*
 * Provider details for a consumer: names, identity and document numbers, a citizenship flag and
 * two addresses.
 */
namespace CALRAZO.Protocols.Solnonix_3_2.Schema.Output
{
    using CALRAZO.Protocols.Solnonix_3_2.Schema.Common;
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;

    [Serializable()]
    public partial class ProviderConsumer
    {
        public string FirstName { get; set; }

        public string Surname { get; set; }

        public ConsumerIdentityNumber IdentityNumber { get; set; }

        /// <summary>
        /// Written only when false. The constructor's true makes an absent attribute read as true,
        /// so a new instance counts as a citizen until changed.
        /// </summary>
        [XmlAttribute("isPolishCitizen")]
        [DefaultValue(true)]
        public bool IsPolishCitizen { get; set; }

        public string SecondName { get; set; }

        public Address Address { get; set; }

        public Address MailingAddress { get; set; }

        public DocumentNumber DocumentNumber { get; set; }

        public ProviderConsumer()
        {
            this.IsPolishCitizen = true;
        }
    }
}
