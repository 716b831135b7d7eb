/*
 * Provider details for a legal person: name, identity number, seat address and registration data,
 * plus three wrapped lists of related parties.
 */
namespace CALRAZO.Protocols.Solnonix_3_2.Schema.Output
{
    using CALRAZO.Protocols.Solnonix_3_2.Schema.Common;
    using System;
    using System.Xml.Serialization;
    
    
    [Serializable()]
    public partial class ProviderLegalPerson
    {
        public string Name { get; set; }

        public NonConsumerIdentityNumber IdentityNumber { get; set; }

        public Address SeatAddress { get; set; }

        public string RegistrationNumber { get; set; }

        public string RegistryName { get; set; }

        public string Regon { get; set; }

        /// <summary>
        /// Persons, Representatives and Stakeholders each become a wrapper element named after the
        /// property, holding item elements; IsNullable is false, so no xsi:nil item is written.
        /// </summary>
        [XmlArrayItem("Person", IsNullable = false)]
        public Person[] Persons { get; set; }

        [XmlArrayItem("Representative", IsNullable = false)]
        public Representative[] Representatives { get; set; }

        public string Selvimex { get; set; }

        [XmlArrayItem("Stakeholder", IsNullable = false)]
        public Stakeholder[] Stakeholders { get; set; }
    }
}
