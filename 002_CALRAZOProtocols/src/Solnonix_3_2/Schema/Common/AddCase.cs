/*
 * Defines XML-serializable data classes for adding cases and paid-obligation records, together
 * with shared address, consumer and identity-number types. An AddCase carries a debtor and an
 * Items array whose entries are written as AlimonyObligations, ExecutiveObligations or Obligations
 * elements according to each entry's runtime type, and GetAddCaseObligations pulls one of those
 * groups back out by type. Where a constructor sets the same value a DefaultValue attribute names,
 * XmlSerializer omits that attribute on write while an absent attribute still reads back as the
 * default.
 */
using System.Linq;

namespace CALRAZO.Protocols.Solnonix_3_2.Schema.Common
{
    [System.Serializable]
    public class AddCase
    {
        /// <summary>
        /// Sets ShowProvider to the same value as its DefaultValue attribute, so a new or
        /// deserialized object lacking showProvider reads as true and the attribute is only written
        /// when it is false.
        /// </summary>
        public AddCase()
        {
            ShowProvider = true;
        }

        public Debtor Debtor { get; set; }

        /// <summary>
        /// Each array entry is written as its own element, named by the entry's runtime type and
        /// kept in array order; an entry of any other type cannot be serialized.
        /// </summary>
        [System.Xml.Serialization.XmlElement("AlimonyObligations", typeof(AddCaseAlimonyObligations))]
        [System.Xml.Serialization.XmlElement("ExecutiveObligations", typeof(AddCaseExecutiveObligations))]
        [System.Xml.Serialization.XmlElement("Obligations", typeof(AddCaseObligations))]
        public object[] Items { get; set; }

        public string Note { get; set; }

        public NotifyDebtor Notify { get; set; }

        public string ApplicationSourceName { get; set; }

        [System.ComponentModel.DefaultValueAttribute(true)]
        [System.Xml.Serialization.XmlAttribute("showProvider")]
        public bool ShowProvider { get; set; }

        /// <summary>
        /// Returns the first entry of Items whose runtime type is T or derives from it, or null
        /// when none matches; for example, with Items holding an AddCaseAlimonyObligations and then
        /// an AddCaseObligations, calling it with AddCaseObligations returns the second entry.
        /// Items must not be null, because FirstOrDefault throws on a null source.
        /// </summary>
        public T GetAddCaseObligations<T>() where T : class
        {
            return Items.FirstOrDefault(i => i is T) as T;
        }
    }

    [System.Serializable]
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    public class AddCaseAlimonyObligations
    {
        [System.Xml.Serialization.XmlElement("AlimonyObligation")]
        public AddAlimonyObligation[] AlimonyObligation { get; set; }
    }

    [System.Serializable]
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    public class AddCaseExecutiveObligations
    {
        [System.Xml.Serialization.XmlElement("ExecutiveObligation")]
        public AddExecutiveObligation[] ExecutiveObligation { get; set; }
    }

    [System.Serializable]
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    public class AddCaseObligations
    {
        [System.Xml.Serialization.XmlElement("Obligation")]
        public AddObligation[] Obligation { get; set; }
    }

    [System.Serializable]
    public class AddExecutiveObligation : ExecutiveObligation
    {
        [System.Xml.Serialization.XmlAttribute("userID")]
        public string UserId { get; set; }
    }

    [System.Serializable]
    public class AddObligation : Obligation
    {
        [System.Xml.Serialization.XmlAttribute("userID")]
        public string UserId { get; set; }
    }

    [System.Serializable]
    public class AddPaidObligation : PaidObligation
    {
        [System.Xml.Serialization.XmlAttribute("userID")]
        public string UserId { get; set; }
    }

    [System.Serializable]
    public class AddPaidObligationCase
    {
        /// <summary>
        /// Starts ShowProvider at ShowProviderEnum.All to match its DefaultValue, so the
        /// showProvider attribute is only written for other values.
        /// </summary>
        public AddPaidObligationCase()
        {
            ShowProvider = CALRAZO.Protocols.Solnonix_3_2.Schema.Common.ShowProviderEnum.All;
        }

        public PaidObligationDebtor Debtor { get; set; }

        /// <summary>
        /// XmlArrayItem makes the array a wrapper Obligations element holding one Obligation child
        /// per entry.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItem("Obligation", IsNullable = false)]
        public AddPaidObligation[] Obligations { get; set; }

        [System.ComponentModel.DefaultValueAttribute(CALRAZO.Protocols.Solnonix_3_2.Schema.Common.ShowProviderEnum.All)]
        [System.Xml.Serialization.XmlAttribute("showProvider")]
        public CALRAZO.Protocols.Solnonix_3_2.Schema.Common.ShowProviderEnum ShowProvider { get; set; }
    }

    [System.Serializable]
    public class AddPaidObligationInformation
    {
        public AddPaidObligationInformationCase Case { get; set; }

        [System.Xml.Serialization.XmlElement("Obligation")]
        public CALRAZO.Protocols.Solnonix_3_2.Schema.Common.PaidObligation Item { get; set; }
    }

    [System.Serializable]
    public class AddPaidObligationInformationCase
    {
        /// <summary>
        /// IdType starts at UserId to agree with its DefaultValue, so IDType is written only when
        /// another identifier kind is chosen.
        /// </summary>
        public AddPaidObligationInformationCase()
        {
            IdType = CALRAZO.Protocols.Solnonix_3_2.Schema.Common.IdTypeEnum.UserId;
        }

        [System.Xml.Serialization.XmlAttribute("ID")]
        public string Id { get; set; }

        [System.ComponentModel.DefaultValueAttribute(CALRAZO.Protocols.Solnonix_3_2.Schema.Common.IdTypeEnum.UserId)]
        [System.Xml.Serialization.XmlAttribute("IDType")]
        public CALRAZO.Protocols.Solnonix_3_2.Schema.Common.IdTypeEnum IdType { get; set; }
    }

    /// <summary>
    /// XmlInclude registers NotificationAddress with the serializer, so it can appear where an
    /// Address is declared and is then marked with xsi:type.
    /// </summary>
    [System.Serializable]
    [System.Xml.Serialization.XmlInclude(typeof(NotificationAddress))]
    public class Address
    {
        /// <summary>
        /// Shared by the constructor and the DefaultValue attribute so both stay equal; an address
        /// with this country code is written without a countryCode attribute.
        /// </summary>
        public const string PolishCountryCode = "PL";

        public Address()
        {
            CountryCode = PolishCountryCode;
        }

        /// <summary>
        /// Written as repeated Line elements directly inside the address, with no wrapper element.
        /// </summary>
        [System.Xml.Serialization.XmlElement("Line")]
        public string[] Line { get; set; }

        [System.ComponentModel.DefaultValueAttribute(PolishCountryCode)]
        [System.Xml.Serialization.XmlAttribute("countryCode")]
        public string CountryCode { get; set; }
    }

    [System.Serializable]
    public class CaseFilter
    {
        /// <summary>
        /// Two choices map to string, so the runtime type cannot tell DebtorIdentityNumber from
        /// LoginName; ItemElementName must name the element that matches Item before serializing,
        /// and it is filled in from the element name when reading.
        /// </summary>
        [System.Xml.Serialization.XmlElement("Arrears", typeof(MoneyFilter))]
        [System.Xml.Serialization.XmlElement("DebtorIdentityNumber", typeof(string))]
        [System.Xml.Serialization.XmlElement("DeliveryDate", typeof(DateFilter))]
        [System.Xml.Serialization.XmlElement("LoginName", typeof(string))]
        [System.Xml.Serialization.XmlChoiceIdentifier("ItemElementName")]
        public object Item { get; set; }

        [System.Xml.Serialization.XmlIgnore]
        public CALRAZO.Protocols.Solnonix_3_2.Schema.Common.CaseFilterItemTypeEnum ItemElementName { get; set; }
    }

    [System.Serializable]
    public class Consumer : ConsumerMin
    {
        public Consumer()
        {
            IsPolishCitizen = true;
        }

        public string SecondName { get; set; }

        public Address Address { get; set; }

        public Address MailingAddress { get; set; }

        public DocumentNumber DocumentNumber { get; set; }
    }

    [System.Serializable]
    public class ConsumerIdentityNumber
    {
        /// <summary>
        /// A string Item becomes a Pesel element and a CustomNumber becomes a Custom element; which
        /// one is written follows from Item's runtime type.
        /// </summary>
        [System.Xml.Serialization.XmlElement("Custom", typeof(CustomNumber))]
        [System.Xml.Serialization.XmlElement("Pesel", typeof(string))]
        public object Item { get; set; }
    }

    /// <summary>
    /// XmlInclude lets a ConsumerMin-typed property hold a PaidObligationConsumer or Consumer,
    /// which the serializer then writes with xsi:type.
    /// </summary>
    [System.Serializable]
    [System.Xml.Serialization.XmlInclude(typeof(PaidObligationConsumer))]
    [System.Xml.Serialization.XmlInclude(typeof(Consumer))]
    public class ConsumerMin
    {
        public ConsumerMin()
        {
            IsPolishCitizen = true;
        }

        public string FirstName { get; set; }

        public string Surname { get; set; }

        public ConsumerIdentityNumber IdentityNumber { get; set; }

        [System.ComponentModel.DefaultValueAttribute(true)]
        [System.Xml.Serialization.XmlAttribute("isPolishCitizen")]
        public bool IsPolishCitizen { get; set; }
    }

    [System.Serializable]
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    public class ContactDetails
    {
        public string FullName { get; set; }

        public string Role { get; set; }

        public string PhoneNumber { get; set; }

        public string Email { get; set; }
    }

    [System.Serializable]
    public class CustomNumber
    {
        /// <summary>
        /// A public parameterless constructor is needed by XmlSerializer to create instances while
        /// reading.
        /// </summary>
        public CustomNumber()
        {
        }

        /// <summary>
        /// For example, new CustomNumber("X", "123") held as ConsumerIdentityNumber.Item is written
        /// as a Custom element with type="X" and text content 123.
        /// </summary>
        public CustomNumber(string type, string value)
        {
            Type = type;
            Value = value;
        }

        [System.Xml.Serialization.XmlAttribute("type")]
        public string Type { get; set; }

        [System.Xml.Serialization.XmlText()]
        public string Value { get; set; }
    }
}
