/*
 * Defines XmlSerializer classes shared by SOLNONIX 2.0 documents: parties, addresses, money, case
 * obligations, document and paid-obligation information, and a header. No class derives from
 * another. ConsumerType, LegalPersonType and StakeholdersTypeStakeholder each repeat the same flat
 * field set, and only LegalPersonType adds Stakeholders. Polymorphic fields are object-typed, and
 * their element is chosen from the runtime class. IDProperty values are plain strings.
 */
using System;
using System.Xml;
using System.Xml.Schema;
namespace  CALRAZO.Protocols.Solnonix_2_0.Schema.Common {
    
    
    /// <summary>
    /// Carries the same fields as ConsumerType but is a separate class, so values must be copied
    /// between the two; they cannot be assigned across.
    /// </summary>
    public class StakeholdersTypeStakeholder {
        
        public string Name;
        
        public string Nip;
        
        public string Regon;
        
        public string RegistrationNumber;
        
        public string RegistryName;
        
        public string Selvimex;
        
        public AddressType SeatAddress;
        
        /// <summary>
        /// Written as a Persons wrapper with one Person child per entry. Null entries are not
        /// written as nil.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("Person", IsNullable=false)]
        public PersonsTypePerson[] Persons;
        
        public string FirstName;
        
        public string SecondName;
        
        public string Surname;
        
        public string Citizenship;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime Birthday;
        
        /// <summary>
        /// Under the Specified convention, Birthday is written only when this flag is true. On
        /// reading, the flag is set from whether the element was present.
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
        
        /// <summary>
        /// IDProperty is a plain string element here, not a wrapper with text content.
        /// </summary>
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
    
    public class PaidObligationDebtorType {
        
        /// <summary>
        /// Only these three classes can be assigned to Item. Each is written under its own element
        /// name, and on reading the element name decides which class is created.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("LegalPerson", typeof(PaidObligationLegalPersonType))]
        [System.Xml.Serialization.XmlElementAttribute("Entrepreneur", typeof(PaidObligationEntrepreneurType))]
        [System.Xml.Serialization.XmlElementAttribute("Consumer", typeof(PaidObligationConsumerType))]
        public object Item;
    }
    
    public class PropertiesTypeProperty {
        
        public string Name;
        
        public string Value;
    }
    
    public class AddressType {
        
        /// <summary>
        /// All choices are strings, so Items[i] takes its element name from ItemsElementName[i].
        /// Both arrays must keep the same length and order.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Street", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("StreetPrefix", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("Flat", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("ZipCode", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("StreetPostfix", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("Postscript", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("City", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("Description", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("Post", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("Building", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("Country", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("Line", typeof(string))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemsElementName")]
        public string[] Items;
        
        /// <summary>
        /// Not written as an element; it only names the entries of Items by index.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("ItemsElementName")]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public AddressItemsChoiceType[] ItemsElementName;
    }
    
    public class HeaderType {
        
        /// <summary>
        /// Only the date part is written. The rest of the header consists of plain string elements,
        /// left out when null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime Date;
        
        public string Number;
        
        public string Version;
        
        public string Generator;
        
        public string ClientID;
        
        public string Category;
    }
    
    public class MoneyType {
        
        public decimal Amount;
        
        /// <summary>
        /// The initializer supplies PLN when the element is missing, and DefaultValue makes the
        /// serializer skip writing PLN.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute("PLN")]
        public string Currency = "PLN";
    }
    
    /// <summary>
    /// The runtime type of Item picks the element name: Consumer or LegalPerson.
    /// </summary>
    public class DebtorType {
        
        /// <summary>
        /// Assigning any other class to Item makes serialization fail, because only these two
        /// mappings are declared.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Consumer", typeof(ConsumerType))]
        [System.Xml.Serialization.XmlElementAttribute("LegalPerson", typeof(LegalPersonType))]
        public object Item;
    }
    
    /// <summary>
    /// A flat class with both organisation and person fields. It matches LegalPersonType except for
    /// Stakeholders.
    /// </summary>
    public class ConsumerType {
        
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BirthdaySpecified;
        
        public string Pesel;
        
        public string DocumentSeries;
        
        public string DocumentNumber;
        
        public string DocumentType;
        
        public AddressType Address;
    }
    
    public class LegalPersonType {
        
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BirthdaySpecified;
        
        public string Pesel;
        
        public string DocumentSeries;
        
        public string DocumentNumber;
        
        public string DocumentType;
        
        public AddressType Address;
        
        /// <summary>
        /// Only LegalPersonType carries stakeholders, written as a Stakeholders wrapper with
        /// Stakeholder children.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("Stakeholder", IsNullable=false)]
        public StakeholdersTypeStakeholder[] Stakeholders;
    }
    
    public class CaseObligationsTypeCaseObligation {
        
        public string ID;
        
        public string IDProperty;
        
        public string Title;
        
        public string Type;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime PaymentDate;
        
        public string Proceedings;
        
        public string Objections;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime CallSent;
        
        public MoneyType Debt;
        
        public MoneyType Arrears;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Property", IsNullable=false)]
        public PropertiesTypeProperty[] Properties;
        
        /// <summary>
        /// SuspendedTo is optional through SuspendedToSpecified, while PaymentDate and CallSent
        /// have no flag and are always written.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime SuspendedTo;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SuspendedToSpecified;
    }
    
    public class DocumentInformationType {
        
        public string ID;
        
        public string IDProperty;
        
        public string Name;
        
        public string Series;
        
        public string Number;
        
        /// <summary>
        /// IssueDate is written only when IssueDateSpecified is true.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime IssueDate;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IssueDateSpecified;
        
        public string Circumstances;
        
        public string DrawerName;
        
        public string DrawerOffice;
        
        public string FirstName;
        
        public string SecondName;
        
        public string Surname;
        
        public string Validator;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Property", IsNullable=false)]
        public PropertiesTypeProperty[] Properties;
    }
    
    /// <summary>
    /// A debtor that is a person only, with name, Pesel and document fields but no address field.
    /// </summary>
    public class PaidObligationConsumerType {
        
        public string FirstName;
        
        public string SecondName;
        
        public string Surname;
        
        public string Pesel;
        
        public string DocumentType;
        
        public string DocumentSeries;
        
        public string DocumentNumber;
    }
}
