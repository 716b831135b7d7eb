using System;
using System.Xml;
using System.Xml.Schema;
namespace  CALRAZO.Protocols.Solnonix_2_0.Schema.Common {
    
    
    /// <summary>
    /// A stakeholder may be a company or a person, so the company fields (Name through Persons) and
    /// the person fields (FirstName through Address) share one flat shape.
    /// </summary>
    public class StakeholdersTypeStakeholder {
        
        public string Name;
        
        public string Nip;
        
        public string Regon;
        
        public string RegistrationNumber;
        
        public string RegistryName;
        
        public string Selvimex;
        
        public AddressType SeatAddress;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Person", IsNullable=false)]
        public PersonsTypePerson[] Persons;
        
        public string FirstName;
        
        public string SecondName;
        
        public string Surname;
        
        public string Citizenship;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime Birthday;
        
        /// <summary>
        /// This flag has to be true for Birthday to be written, and it is set when the element is
        /// read. Otherwise the default DateTime would be indistinguishable from "no date".
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BirthdaySpecified;
        
        public string Pesel;
        
        public string DocumentSeries;
        
        public string DocumentNumber;
        
        public string DocumentType;
        
        public AddressType Address;
    }
    
    public class PersonsTypePerson {
        
        public string FirstName;
        
        public string SecondName;
        
        public string Surname;
        
        public string Role;
    }
    
    public class PaidObligationInformationType {
        
        public string ID;
        
        public string IDProperty;
        
        public MoneyType Amount1;
        
        public MoneyType Amount2;
        
        public PaidObligationDebtorType Debtor;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Property", IsNullable=false)]
        public PropertiesTypeProperty[] Properties;
    }
    
    public class PaidObligationLegalPersonType {
        
        public string Name;
        
        public string Nip;
        
        public string Regon;
        
        public AddressType SeatAddress;
    }
    
    public class PaidObligationEntrepreneurType {
        
        public string Name;
        
        public string Nip;
        
        public string Pesel;
        
        public AddressType SeatAddress;
    }
    
    /// <summary>
    /// The element name (LegalPerson, Entrepreneur or Consumer) selects the runtime type of Item.
    /// Assigning any other type fails at serialization.
    /// </summary>
    public class PaidObligationDebtorType {
        
        [System.Xml.Serialization.XmlElementAttribute("LegalPerson", typeof(PaidObligationLegalPersonType))]
        [System.Xml.Serialization.XmlElementAttribute("Entrepreneur", typeof(PaidObligationEntrepreneurType))]
        [System.Xml.Serialization.XmlElementAttribute("Consumer", typeof(PaidObligationConsumerType))]
        public object Item;
    }
    
    public class PropertiesTypeProperty {
        
        public string Name;
        
        public string Value;
    }
}
