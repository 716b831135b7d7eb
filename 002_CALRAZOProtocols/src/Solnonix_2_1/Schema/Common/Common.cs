/*
 * Shared XmlSerializer mappings for the message header, addresses, money amounts, the debtor kinds
 * with their persons and stakeholders, four kinds of case obligation, and document and
 * paid-obligation information. Fields typed object or object[] hold one of several declared
 * classes. The runtime class of each value picks its element name on write, and the element name
 * picks the class on read. Optional value fields follow the XmlIgnore'd xxxSpecified pattern, and
 * date fields keep only the day. A field with a DefaultValue is left out of the XML while it holds
 * that value.
 */
using System.Collections.Generic;

namespace CALRAZO.Protocols.Solnonix_2_1.Schema.Common {
    
    
    /// <summary>
    /// Date is written as a day only. Each string is left out when null.
    /// </summary>
    public class HeaderType {
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime Date;
        
        public string Number;
        
        public string Version;
        
        public string Generator;
        
        public string ClientID;
        
        public string Category;
    }
    
    /// <summary>
    /// An address is given either as its named parts or as free-form lines, each line a Line
    /// element.
    /// </summary>
    public class AddressType {
        
        /// <summary>
        /// The named parts are plain strings, each left out when null.
        /// </summary>
        public string StreetPrefix;
        
        public string Street;
        
        public string StreetPostfix;
        
        public string Building;
        
        public string Flat;
        
        public string City;
        
        public string ZipCode;
        
        public string Post;
        
        public string Country;
        
        public string Description;
        
        public string Postscript;
        
        /// <summary>
        /// XmlElement on the list, not XmlArray, writes each string as its own Line element
        /// directly inside the address, with no wrapper. Lines starts as an empty list, so an
        /// address given only by named parts writes no Line elements.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Line")]
        public Lines Lines = new Lines();
    }
    
    /// <summary>
    /// The free-form lines of an address. A string array converts to it, so Lines = new string[4]
    /// gives four empty slots to fill by index.
    /// </summary>
    public class Lines : List<string> {
        
        /// <summary>
        /// XmlSerializer needs this parameterless constructor to create the list when reading.
        /// </summary>
        public Lines() {
        }
        
        /// <summary>
        /// Copies the given lines into the new list.
        /// </summary>
        public Lines(IEnumerable<string> lines) : base(lines) {
        }
        
        /// <summary>
        /// Lets a string array be assigned to AddressType.Lines directly. A null array makes the
        /// List constructor throw ArgumentNullException rather than yield null.
        /// </summary>
        public static implicit operator Lines(string[] lines) {
            return new Lines(lines);
        }
    }
    
    public class MoneyType {
        
        public decimal Amount;
        
        /// <summary>
        /// Currency is both initialized to PLN and marked with PLN as its DefaultValue. A PLN
        /// amount is written with no Currency element, and an amount read without one keeps PLN.
        /// For example, 12.50 in PLN writes only Amount and reads back as 12.50 PLN, while 12.50 in
        /// EUR writes both elements.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute("PLN")]
        public string Currency = "PLN";
    }
    
    /// <summary>
    /// The runtime type of Item picks the element name: Consumer or LegalPerson.
    /// </summary>
    public class DebtorType {
        
        /// <summary>
        /// Item must hold a ConsumerType or a LegalPersonType; callers learn the debtor kind by
        /// testing its type.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Consumer", typeof(ConsumerType))]
        [System.Xml.Serialization.XmlElementAttribute("LegalPerson", typeof(LegalPersonType))]
        public object Item;
    }
    
    /// <summary>
    /// Has two groups of fields: Name, Nip, Regon, registry data, SeatAddress and Persons; and
    /// first, second and last names, citizenship, Birthday, Pesel, document data and Address. Only
    /// the non-null strings and objects are written.
    /// </summary>
    public class ConsumerType {
        
        public string Name;
        
        public string Nip;
        
        public string Regon;
        
        public string RegistrationNumber;
        
        public string RegistryName;
        
        public string Selvimex;
        
        public AddressType SeatAddress;
        
        /// <summary>
        /// Persons is wrapped in a Persons element with one Person child per entry.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("Person", IsNullable=false)]
        public PersonsTypePerson[] Persons;
        
        public string FirstName;
        
        public string SecondName;
        
        public string Surname;
        
        public string Citizenship;
        
        /// <summary>
        /// Birthday goes out only when BirthdaySpecified is true. On read, that flag tells whether
        /// a birthday was present.
        /// </summary>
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
    
    /// <summary>
    /// Same fields and rules as ConsumerType, plus Stakeholders.
    /// </summary>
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
        /// Stakeholders is wrapped in a Stakeholders element with one Stakeholder child per entry.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("Stakeholder", IsNullable=false)]
        public StakeholdersTypeStakeholder[] Stakeholders;
    }
    
    /// <summary>
    /// Same fields as ConsumerType. A stakeholder has no Stakeholders list of its own, so the
    /// nesting ends here.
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BirthdaySpecified;
        
        public string Pesel;
        
        public string DocumentSeries;
        
        public string DocumentNumber;
        
        public string DocumentType;
        
        public AddressType Address;
    }
    
    /// <summary>
    /// One named person with a Role string. All four fields are left out when null.
    /// </summary>
    public class PersonsTypePerson {
        
        public string FirstName;
        
        public string SecondName;
        
        public string Surname;
        
        public string Role;
    }
    
    /// <summary>
    /// A free name and value pair. Cases, obligations and information items all carry lists of
    /// these under a Properties wrapper.
    /// </summary>
    public class PropertiesTypeProperty {
        
        public string Name;
        
        public string Value;
    }
    
    /// <summary>
    /// Holds only IDProperty.
    /// </summary>
    public class CaseIdType {
        
        public string IDProperty;
    }
    
    /// <summary>
    /// CaseObligations is a single element whose children may mix the four obligation kinds in any
    /// order. For example, Items holding a CaseObligationsTypeCaseObligation and then a
    /// CaseObligationsTypeAlimonyObligation writes a CaseObligation followed by a
    /// CaseAlimonyObligation inside one CaseObligations element.
    /// </summary>
    public class CaseInType {
        
        public string ID;
        
        public string IDProperty;
        
        /// <summary>
        /// False is the DefaultValue, so false is never written and an absent Blocked reads back as
        /// false.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool Blocked;
        
        public DebtorType Debtor;
        
        public CaseObligationsType CaseObligations;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Property", IsNullable=false)]
        public PropertiesTypeProperty[] Properties;
    }
    
    /// <summary>
    /// The obligations of a case, of any of the four kinds; the runtime type of each item picks
    /// its element name.
    /// </summary>
    public class CaseObligationsType {
        
        [System.Xml.Serialization.XmlElementAttribute("CaseAlimonyObligation", typeof(CaseObligationsTypeAlimonyObligation))]
        [System.Xml.Serialization.XmlElementAttribute("CaseExecutiveObligation", typeof(CaseObligationsTypeExecutiveObligation))]
        [System.Xml.Serialization.XmlElementAttribute("CaseObligation", typeof(CaseObligationsTypeCaseObligation))]
        [System.Xml.Serialization.XmlElementAttribute("SubstituteCareCaseObligation", typeof(CaseObligationsTypeSubstituteCareObligation))]
        public object[] Items;
    }
    
    /// <summary>
    /// PaymentDate and CallSent have no flag and are always written, as 0001-01-01 if unset.
    /// SuspendedFrom, SuspendedTo and Unsuspended go out only when their Specified flags are true.
    /// </summary>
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
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime SuspendedFrom;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SuspendedFromSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime SuspendedTo;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SuspendedToSpecified;
        
        /// <summary>
        /// UnsuspendedSpecified decides whether Unsuspended appears; a null Unsuspended is left out
        /// either way.
        /// </summary>
        public object Unsuspended;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UnsuspendedSpecified;
    }
    
    /// <summary>
    /// Differs from CaseObligation in three ways: there is no Type, CallSent is optional through
    /// CallSentSpecified, and Unsuspended has no flag, so it is written whenever it is not null.
    /// </summary>
    public class CaseObligationsTypeAlimonyObligation {
        
        public string ID;
        
        public string IDProperty;
        
        public string Title;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime PaymentDate;
        
        public string Proceedings;
        
        public string Objections;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime CallSent;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CallSentSpecified;
        
        public MoneyType Debt;
        
        public MoneyType Arrears;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Property", IsNullable=false)]
        public PropertiesTypeProperty[] Properties;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime SuspendedFrom;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SuspendedFromSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime SuspendedTo;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SuspendedToSpecified;
        
        public object Unsuspended;
    }
    
    /// <summary>
    /// Adds ExecutiveType, Signature, DecidingAuthority and ExecutiveObligationDate.
    /// ExecutiveObligationDate, PaymentDate and CallSent have no flags and are always written. The
    /// suspension dates and Unsuspended follow the same flag rules as CaseObligation.
    /// </summary>
    public class CaseObligationsTypeExecutiveObligation {
        
        public string ID;
        
        public string IDProperty;
        
        public string ExecutiveType;
        
        public string Signature;
        
        public string DecidingAuthority;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime ExecutiveObligationDate;
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime SuspendedFrom;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SuspendedFromSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime SuspendedTo;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SuspendedToSpecified;
        
        public object Unsuspended;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UnsuspendedSpecified;
    }
    
    /// <summary>
    /// AsFor is optional and PaymentDate is always written. There is no Title, CallSent or
    /// SuspendedFrom, only an optional SuspendedTo, and Unsuspended has no flag.
    /// </summary>
    public class CaseObligationsTypeSubstituteCareObligation {
        
        public string ID;
        
        public string IDProperty;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime AsFor;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AsForSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime PaymentDate;
        
        public string Proceedings;
        
        public string Objections;
        
        public MoneyType Debt;
        
        public MoneyType Arrears;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Property", IsNullable=false)]
        public PropertiesTypeProperty[] Properties;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime SuspendedTo;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SuspendedToSpecified;
        
        public object Unsuspended;
    }
    
    /// <summary>
    /// IssueDate is optional through IssueDateSpecified. Every other field is a string or the
    /// property list, each left out when null.
    /// </summary>
    public class DocumentInformationType {
        
        public string ID;
        
        public string IDProperty;
        
        public string Name;
        
        public string Series;
        
        public string Number;
        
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
    /// Amount1 and Amount2 are MoneyType, so each carries its own currency under the PLN default
    /// rule. A null amount is left out.
    /// </summary>
    public class PaidObligationInformationType {
        
        public string ID;
        
        public string IDProperty;
        
        public MoneyType Amount1;
        
        public MoneyType Amount2;
        
        public PaidObligationDebtorType Debtor;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Property", IsNullable=false)]
        public PropertiesTypeProperty[] Properties;
    }
    
    /// <summary>
    /// The element name (LegalPerson, Entrepreneur or Consumer) selects the runtime type of Item.
    /// </summary>
    public class PaidObligationDebtorType {
        
        [System.Xml.Serialization.XmlElementAttribute("LegalPerson", typeof(PaidObligationLegalPersonType))]
        [System.Xml.Serialization.XmlElementAttribute("Entrepreneur", typeof(PaidObligationEntrepreneurType))]
        [System.Xml.Serialization.XmlElementAttribute("Consumer", typeof(PaidObligationConsumerType))]
        public object Item;
    }
    
    /// <summary>
    /// The paid-obligation debtor kinds carry fewer fields than the case debtor classes. A legal
    /// person has Name, Nip, Regon and a seat address.
    /// </summary>
    public class PaidObligationLegalPersonType {
        
        public string Name;
        
        public string Nip;
        
        public string Regon;
        
        public AddressType SeatAddress;
    }
    
    /// <summary>
    /// Like the legal person, but with Pesel in place of Regon.
    /// </summary>
    public class PaidObligationEntrepreneurType {
        
        public string Name;
        
        public string Nip;
        
        public string Pesel;
        
        public AddressType SeatAddress;
    }
    
    /// <summary>
    /// Has no address and is identified by names, Pesel and a document's type, series and number.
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
