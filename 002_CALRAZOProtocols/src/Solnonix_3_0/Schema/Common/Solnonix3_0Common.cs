/*
 * Plain data classes that XmlSerializer maps to and from the XML used by both the input and output
 * schemas. They cover cases that hold a debtor and that debtor's obligations, along with money
 * amounts, identity numbers, case filters and paging. The classes hold no logic: their attributes
 * set element and attribute names, choose the element name for each object-typed Item, and decide
 * when a value is left out. A value is left out when it equals a DefaultValue that its constructor
 * also assigns, or when its paired Specified flag is false. Add types name a new record with a
 * single ID attribute, while Update types name an existing record with ID plus IDType. A derived
 * class writes its base class's elements before its own, so property order fixes element order.
 */
namespace CALRAZO.Protocols.Solnonix_3_0.Schema.Common
{
    [System.Serializable]
    public class AddCase
    {
        /// <summary>
        /// The constructor sets ShowProvider to true, which matches its DefaultValue, so
        /// showProvider appears in the XML only when a caller sets it to false.
        /// </summary>
        public AddCase()
        {
            this.ShowProvider = true;
        }

        public Debtor Debtor { get; set; }

        /// <summary>
        /// Each obligation array is written inside a wrapper element named after its property, for
        /// example Obligations holding Obligation children. A null array leaves the wrapper out.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItem("Obligation", IsNullable = false)]
        public AddObligation[] Obligations { get; set; }

        [System.Xml.Serialization.XmlArrayItem("ExecutiveObligation", IsNullable = false)]
        public AddExecutiveObligation[] ExecutiveObligations { get; set; }

        [System.Xml.Serialization.XmlArrayItem("AlimonyObligation", IsNullable = false)]
        public AddAlimonyObligation[] AlimonyObligations { get; set; }

        public string Note { get; set; }

        public NotifyDebtor Notify { get; set; }

        /// <summary>
        /// When adding, the caller's own identifier goes in the ID attribute, while the update
        /// types pair ID with IDType instead.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("ID")]
        public string UserId { get; set; }

        [System.Xml.Serialization.XmlAttribute("showProvider")]
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool ShowProvider { get; set; }
    }

    [System.SerializableAttribute()]
    public class AddExecutiveObligation : ExecutiveObligation
    {
        [System.Xml.Serialization.XmlAttribute("ID")]
        public string UserId { get; set; }
    }

    [System.SerializableAttribute()]
    public class AddObligation : Obligation
    {
        [System.Xml.Serialization.XmlAttribute("ID")]
        public string UserId { get; set; }
    }

    /// <summary>
    /// XmlInclude lets a NotificationAddress be written where an Address is declared, tagged with
    /// its runtime type.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlInclude(typeof(NotificationAddress))]
    public class Address
    {
        /// <summary>
        /// This array has no wrapper: each string becomes its own Line element directly under the
        /// address, in array order.
        /// </summary>
        [System.Xml.Serialization.XmlElement("Line")]
        public string[] Line { get; set; }
    }

    /// <summary>
    /// This is the base of the order types, and its ID attribute is written on every derived Order
    /// element.
    /// </summary>
    [System.SerializableAttribute()]
    public class OrderBase
    {
        [System.Xml.Serialization.XmlAttribute("ID")]
        public string Id { get; set; }
    }

    [System.SerializableAttribute()]
    public class EntityManagement
    {
        public EntityManagement()
        {
            // Kept in step with the DefaultValue, so IDType is omitted from the XML when it is
            // UserId.
            this.IdType = IdTypeEnum.UserId;
        }

        [System.Xml.Serialization.XmlAttribute("ID")]
        public string Id { get; set; }

        [System.Xml.Serialization.XmlAttribute("IDType")]
        [System.ComponentModel.DefaultValueAttribute(IdTypeEnum.UserId)]
        public IdTypeEnum IdType { get; set; }

        /// <summary>
        /// InformationType has no DefaultValue, so informationType is always written, even when it
        /// holds the enum's first value.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("informationType")]
        public InformationTypeEnum InformationType { get; set; }
    }

    [System.SerializableAttribute()]
    public class EntityManagementWithVerification : EntityManagement
    {
        public EntityManagementWithVerification()
        {
            // As with IdType, false matches the DefaultValue, so verifyResult appears only when it
            // is true.
            this.VerifyResult = false;
        }

        [System.Xml.Serialization.XmlAttribute("verifyResult")]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool VerifyResult { get; set; }
    }

    /// <summary>
    /// The amount is the element's text and the currency its attribute, omitted for PLN.
    /// </summary>
    [System.SerializableAttribute()]
    public class Money
    {
        public Money()
        {
            this.Currency = CurrencyEnum.PLN;
        }

        [System.Xml.Serialization.XmlAttribute("currency")]
        [System.ComponentModel.DefaultValueAttribute(CurrencyEnum.PLN)]
        public CurrencyEnum Currency { get; set; }

        /// <summary>
        /// For example, an Amount of 1250.50 in PLN serializes as the element text 1250.50 with no
        /// currency attribute.
        /// </summary>
        [System.Xml.Serialization.XmlText]
        public decimal Amount { get; set; }
    }

    [System.SerializableAttribute()]
    public class Debtor
    {
        /// <summary>
        /// The runtime type of Item picks the element name, so a Consumer instance writes a
        /// Consumer element. Any type not listed here makes serialization fail.
        /// </summary>
        [System.Xml.Serialization.XmlElement("Consumer", typeof(Consumer))]
        [System.Xml.Serialization.XmlElement("Entrepreneur", typeof(Entrepreneur))]
        [System.Xml.Serialization.XmlElement("LegalPerson", typeof(LegalPerson))]
        public object Item { get; set; }
    }

    /// <summary>
    /// Consumer extends this class, so these elements come before SecondName and the addresses in a
    /// Consumer element.
    /// </summary>
    [System.SerializableAttribute()]
    public class ConsumerMin
    {
        public ConsumerMin()
        {
            // Kept in step with the DefaultValue, so isPolishCitizen is written only when false.
            this.IsPolishCitizen = true;
        }

        public string FirstName { get; set; }

        public string Surname { get; set; }

        public ConsumerIdentityNumber IdentityNumber { get; set; }

        [System.Xml.Serialization.XmlAttribute("isPolishCitizen")]
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool IsPolishCitizen { get; set; }
    }

    [System.SerializableAttribute()]
    public class Consumer : ConsumerMin
    {
        public string SecondName { get; set; }

        public Address Address { get; set; }

        public Address AddressForMail { get; set; }
    }

    [System.SerializableAttribute()]
    public class ConsumerIdentityNumber
    {
        /// <summary>
        /// Only a string is allowed here, and it is written as a Pesel element.
        /// </summary>
        [System.Xml.Serialization.XmlElement("Pesel", typeof(string))]
        public object Item { get; set; }
    }

    [System.SerializableAttribute()]
    public class NonConsumerIdentityNumber
    {
        /// <summary>
        /// Only a string is allowed here, and it is written as a TaxId element.
        /// </summary>
        [System.Xml.Serialization.XmlElement("TaxId", typeof(string))]
        public object Item { get; set; }
    }

    /// <summary>
    /// The class has no members, so an instance serializes as an empty element.
    /// </summary>
    [System.SerializableAttribute()]
    public class DocumentNumber
    {
    }

    [System.SerializableAttribute()]
    public class EntrepreneurMin
    {
        public EntrepreneurMin()
        {
            // This follows the same pairing as ConsumerMin, so isPolishCitizen is written only
            // when it is false.
            this.IsPolishCitizen = true;
        }

        public string Name { get; set; }

        public NonConsumerIdentityNumber NonConsumerIdentityNumber { get; set; }

        public string FirstName { get; set; }

        public string Surname { get; set; }

        [System.Xml.Serialization.XmlAttribute("isPolishCitizen")]
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool IsPolishCitizen { get; set; }
    }

    /// <summary>
    /// Entrepreneur's elements are written after those of EntrepreneurMin, so SecondName comes
    /// after Surname in the XML.
    /// </summary>
    [System.SerializableAttribute()]
    public class Entrepreneur : EntrepreneurMin
    {
        public string SecondName { get; set; }

        public Address AddressForMail { get; set; }

        public Address ResidenceAddress { get; set; }

        public Address SeatAddress { get; set; }

        public ConsumerIdentityNumber ConsumerIdentityNumber { get; set; }

        public string RegistrationNumber { get; set; }

        public string RegistryName { get; set; }

        public string Regon { get; set; }

        public string Selvimex { get; set; }

        /// <summary>
        /// The entries are wrapped in a Representatives element, with one Representative child per
        /// entry.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItem("Representative", IsNullable = false)]
        public Representative[] Representatives { get; set; }
    }

    [System.SerializableAttribute()]
    public class LegalPersonMin
    {
        public string Name { get; set; }

        public NonConsumerIdentityNumber IdentityNumber { get; set; }

        public Address SeatAddress { get; set; }
    }

    /// <summary>
    /// The registry elements follow Name, IdentityNumber and SeatAddress, because base members are
    /// written first.
    /// </summary>
    [System.SerializableAttribute()]
    public class LegalPerson : LegalPersonMin
    {
        public string RegistrationNumber { get; set; }

        public string RegistryName { get; set; }

        public string Regon { get; set; }

        public string Selvimex { get; set; }
    }

    [System.SerializableAttribute()]
    public class Representative
    {
        public string FirstName { get; set; }

        public string SecondName { get; set; }

        public string Surname { get; set; }
    }

    /// <summary>
    /// The element name of ObligationTypeNode follows its type: a string writes CustomType, an
    /// ObligationTypeEnum writes Type.
    /// </summary>
    [System.SerializableAttribute()]
    public class Obligation
    {
        public string Title { get; set; }

        [System.Xml.Serialization.XmlElement("CustomType", typeof(string))]
        [System.Xml.Serialization.XmlElement("Type", typeof(ObligationTypeEnum))]
        public object ObligationTypeNode { get; set; }

        /// <summary>
        /// DataType date writes only the day, so the time of day is dropped when writing and comes
        /// back as midnight when reading. Both dates are value types with no Specified flag, so
        /// both are always written.
        /// </summary>
        [System.Xml.Serialization.XmlElement(DataType = "date")]
        public System.DateTime CallSent { get; set; }

        [System.Xml.Serialization.XmlElement(DataType = "date")]
        public System.DateTime PaymentDate { get; set; }

        /// <summary>
        /// Debt and Arrears are Money elements, and a null one is left out.
        /// </summary>
        public Money Debt { get; set; }

        public Money Arrears { get; set; }

        public string Proceedings { get; set; }

        public string Objections { get; set; }

        public string Note { get; set; }
    }

    /// <summary>
    /// This class mirrors Obligation, but it has Date, Signature and DecidingAuthority instead of
    /// Title, and ExecutiveTypeNode instead of ObligationTypeNode.
    /// </summary>
    [System.SerializableAttribute()]
    public class ExecutiveObligation
    {
        /// <summary>
        /// A string writes a CustomType element, and an ExecutiveObligationTypeEnum writes a Type
        /// element.
        /// </summary>
        [System.Xml.Serialization.XmlElement("CustomType", typeof(string))]
        [System.Xml.Serialization.XmlElement("Type", typeof(ExecutiveObligationTypeEnum))]
        public object ExecutiveTypeNode { get; set; }

        [System.Xml.Serialization.XmlElement(DataType = "date")]
        public System.DateTime Date { get; set; }

        public string Signature { get; set; }

        public string DecidingAuthority { get; set; }

        [System.Xml.Serialization.XmlElement(DataType = "date")]
        public System.DateTime CallSent { get; set; }

        [System.Xml.Serialization.XmlElement(DataType = "date")]
        public System.DateTime PaymentDate { get; set; }

        public Money Debt { get; set; }

        public Money Arrears { get; set; }

        public string Proceedings { get; set; }

        public string Objections { get; set; }

        public string Note { get; set; }
    }

    [System.SerializableAttribute()]
    public class AddAlimonyObligation : AlimonyObligation
    {
        [System.Xml.Serialization.XmlAttribute("ID")]
        public string UserId { get; set; }
    }

    /// <summary>
    /// Update types carry ID plus IDType to name the obligation to change. The constructor keeps
    /// IdType at its DefaultValue, so IDType is written only when it differs.
    /// </summary>
    [System.SerializableAttribute()]
    public class UpdateAlimonyObligation : AlimonyObligation
    {
        public UpdateAlimonyObligation()
        {
            this.IdType = IdTypeEnum.UserId;
        }

        [System.Xml.Serialization.XmlAttribute("ID")]
        public string Id { get; set; }

        [System.Xml.Serialization.XmlAttribute("IDType")]
        [System.ComponentModel.DefaultValueAttribute(IdTypeEnum.UserId)]
        public IdTypeEnum IdType { get; set; }
    }

    /// <summary>
    /// This class uses the same ID and IDType pairing as UpdateAlimonyObligation, added as
    /// attributes on the Obligation elements.
    /// </summary>
    [System.SerializableAttribute()]
    public class UpdateObligation : Obligation
    {
        public UpdateObligation()
        {
            this.IdType = IdTypeEnum.UserId;
        }

        [System.Xml.Serialization.XmlAttribute("ID")]
        public string Id { get; set; }

        [System.Xml.Serialization.XmlAttribute("IDType")]
        [System.ComponentModel.DefaultValueAttribute(IdTypeEnum.UserId)]
        public IdTypeEnum IdType { get; set; }
    }

    /// <summary>
    /// This class uses the same ID and IDType pairing again, this time on the executive
    /// obligation's elements.
    /// </summary>
    [System.SerializableAttribute()]
    public class UpdateExecutiveObligation : ExecutiveObligation
    {
        public UpdateExecutiveObligation()
        {
            this.IdType = IdTypeEnum.UserId;
        }

        [System.Xml.Serialization.XmlAttribute("ID")]
        public string Id { get; set; }

        [System.Xml.Serialization.XmlAttribute("IDType")]
        [System.ComponentModel.DefaultValueAttribute(IdTypeEnum.UserId)]
        public IdTypeEnum IdType { get; set; }
    }

    /// <summary>
    /// Written like AddCase: the obligations are arrays, and the case is named by ID and IDType.
    /// showProvider is written only when ShowProviderSpecified is true.
    /// </summary>
    [System.SerializableAttribute()]
    public class UpdateCase
    {
        public UpdateCase()
        {
            this.IdType = IdTypeEnum.UserId;
        }

        public Debtor Debtor { get; set; }

        /// <summary>
        /// Each array holds update items, so every obligation inside an update names its own target
        /// by ID and IDType.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItem("Obligation", IsNullable = false)]
        public UpdateObligation[] Obligations { get; set; }

        [System.Xml.Serialization.XmlArrayItem("ExecutiveObligation", IsNullable = false)]
        public UpdateExecutiveObligation[] ExecutiveObligations { get; set; }

        [System.Xml.Serialization.XmlArrayItem("AlimonyObligation", IsNullable = false)]
        public UpdateAlimonyObligation[] AlimonyObligations { get; set; }

        public string Note { get; set; }

        [System.Xml.Serialization.XmlAttribute("ID")]
        public string Id { get; set; }

        [System.Xml.Serialization.XmlAttribute("IDType")]
        [System.ComponentModel.DefaultValueAttribute(IdTypeEnum.UserId)]
        public IdTypeEnum IdType { get; set; }

        [System.Xml.Serialization.XmlAttribute("showProvider")]
        public bool ShowProvider { get; set; }

        [System.Xml.Serialization.XmlIgnore]
        public bool ShowProviderSpecified { get; set; }
    }

    /// <summary>
    /// notificationLanguage is an attribute and is left out when null. The other members are
    /// elements and are also left out when null.
    /// </summary>
    [System.SerializableAttribute()]
    public class NotifyDebtor
    {
        [System.Xml.Serialization.XmlAttribute("notificationLanguage")]
        public string NotificationLanguage { get; set; }

        public NotificationAddress Address { get; set; }

        public string Email { get; set; }

        public NotifyDebtorTypeContactDetails ContactDetails { get; set; }
    }

    /// <summary>
    /// AnonymousType keeps this type nested under ContactDetails rather than exported as a named
    /// schema type.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    public class NotifyDebtorTypeContactDetails
    {
        public string FullName { get; set; }

        public string Role { get; set; }

        public string PhoneNumber { get; set; }

        public string Email { get; set; }
    }

    /// <summary>
    /// This is an empty base class, and the monitor-condition types that derive from it add their
    /// own members.
    /// </summary>
    [System.SerializableAttribute()]
    public class MonitorCondition
    {
    }

    [System.SerializableAttribute()]
    public class GetInformations
    {
        /// <summary>
        /// Only a GetCases instance is allowed here, and it is written as a Cases element.
        /// </summary>
        [System.Xml.Serialization.XmlElement("Cases", typeof(GetCases))]
        public object Item { get; set; }
    }

    /// <summary>
    /// The class has no members, so an instance serializes as an empty element.
    /// </summary>
    [System.SerializableAttribute()]
    public class GetMonitorConditions
    {
    }

    [System.SerializableAttribute()]
    public class GetCases
    {
        /// <summary>
        /// Pager and Filter are both optional elements, and a null one is left out.
        /// </summary>
        public Pager Pager { get; set; }

        public CaseFilter Filter { get; set; }
    }

    /// <summary>
    /// ItemElementName picks the element name of Item and must be set with it.
    /// </summary>
    [System.SerializableAttribute()]
    public class CaseFilter
    {
        /// <summary>
        /// Two of the choices are strings, so the runtime type cannot tell DebtorIdentityNumber
        /// from LoginName, and ItemElementName decides. For example, a string Item with
        /// ItemElementName naming LoginName writes a LoginName element.
        /// </summary>
        [System.Xml.Serialization.XmlElement("Arrears", typeof(MoneyFilter))]
        [System.Xml.Serialization.XmlElement("DebtorIdentityNumber", typeof(string))]
        [System.Xml.Serialization.XmlElement("DeliveryDate", typeof(DateFilter))]
        [System.Xml.Serialization.XmlElement("LoginName", typeof(string))]
        [System.Xml.Serialization.XmlChoiceIdentifier("ItemElementName")]
        public object Item { get; set; }

        [System.Xml.Serialization.XmlIgnore]
        public CaseFilterItemTypeEnum ItemElementName { get; set; }
    }

    /// <summary>
    /// Count is a number or "max".
    /// </summary>
    [System.SerializableAttribute()]
    public class Pager
    {
        /// <summary>
        /// StartIndex is an int with no Specified flag, so it is always written, as 0 when unset.
        /// </summary>
        public int StartIndex { get; set; }

        public string Count { get; set; }
    }

    [System.SerializableAttribute()]
    public class DateFilter
    {
        /// <summary>
        /// From and To are each optional, and each is written only when its Specified flag is set
        /// to true. Only the day part is written.
        /// </summary>
        [System.Xml.Serialization.XmlElement(DataType = "date")]
        public System.DateTime From { get; set; }

        [System.Xml.Serialization.XmlIgnore]
        public bool FromSpecified { get; set; }

        [System.Xml.Serialization.XmlElement(DataType = "date")]
        public System.DateTime To { get; set; }

        [System.Xml.Serialization.XmlIgnore]
        public bool ToSpecified { get; set; }
    }

    /// <summary>
    /// Each value is written only when its Specified flag is true.
    /// </summary>
    [System.SerializableAttribute()]
    public class MoneyFilter
    {
        public decimal AmountFrom { get; set; }

        [System.Xml.Serialization.XmlIgnore]
        public bool AmountFromSpecified { get; set; }

        public decimal AmountTo { get; set; }

        [System.Xml.Serialization.XmlIgnore]
        public bool AmountToSpecified { get; set; }

        public CurrencyEnum Currency { get; set; }

        [System.Xml.Serialization.XmlIgnore]
        public bool CurrencySpecified { get; set; }
    }

    /// <summary>
    /// SearchConsumer, SearchDocument and SearchNonConsumer have no members, so each instance
    /// serializes as an empty element.
    /// </summary>
    [System.SerializableAttribute()]
    public class SearchConsumer
    {
    }

    [System.SerializableAttribute()]
    public class SearchDocument
    {
    }

    [System.SerializableAttribute()]
    public class SearchNonConsumer
    {
    }
}
