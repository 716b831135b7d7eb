/*
 * Defines the classes XmlSerializer maps to and from a Solnonix 2.0 response document. Output is
 * the root, holding a Header, a Response with order totals or a FatalError, and three arrays of
 * per-order responses. Each per-order wrapper holds one element chosen by name, with
 * ItemElementName recording which. Each inner response holds in Item either a FailType under Fail
 * or a success payload under Success. Protocol reads the Response totals and tests Item for
 * FailType to find the orders to repeat.
 */
using CALRAZO.Protocols.Solnonix_2_0.Schema.Common;
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace CALRAZO.Protocols.Solnonix_2_0.Schema.Output
{
    /// <summary>
    /// Case record returned inside a GetCases success. Its flagged fields follow XmlSerializer's
    /// DefaultValue rule, under which a field equal to its default is not written.
    /// </summary>
    public class CaseOutType
    {
        public string ID;

        public string IDProperty;

        /// <summary>
        /// Written only when true; an absent element leaves false.
        /// </summary>
        [DefaultValue(false)]
        public bool Blocked;

        [DefaultValue(false)]
        public bool Doubts;

        public DebtorType Debtor;

        [XmlArrayItem("CaseObligation", IsNullable = false)]
        public CaseObligationsTypeCaseObligation[] CaseObligations;

        [XmlArrayItem("Property", IsNullable = false)]
        public PropertiesTypeProperty[] Properties;

        /// <summary>
        /// The initializer and DefaultValue are both true, so an absent element leaves true in
        /// place and the element is written only when false. Changing one without the other would
        /// make a missing Verified read differently from how it was written.
        /// </summary>
        [DefaultValue(true)]
        public bool Verified = true;
    }

    public class CasesResponseType
    {
        public string OrderID;

        /// <summary>
        /// The element name decides the type: Fail reads into a FailType and Success into a
        /// CaseOutType array. Protocol's IsFail only tests for FailType.
        /// </summary>
        [XmlElement("Fail", typeof(FailType))]
        [XmlElement("Success", typeof(CaseOutType[]))]
        public object Item;
    }

    public class DisclosureReportResponseType
    {
        public string OrderID;

        /// <summary>
        /// Fail/Success shape shared by the four single-report searches and by GetDisclosureReport.
        /// </summary>
        [XmlElement("Fail", typeof(FailType))]
        [XmlElement("Success", typeof(DisclosureReportType))]
        public object Item;
    }

    public class DisclosureReportsResponseType
    {
        public string OrderID;

        /// <summary>
        /// On success, carries a plain string array.
        /// </summary>
        [XmlElement("Fail", typeof(FailType))]
        [XmlElement("Success", typeof(string[]))]
        public object Item;
    }

    /// <summary>
    /// Full disclosure report, used both as a single-search success and as each entry of a
    /// SearchRegistry success.
    /// </summary>
    public class DisclosureReportType
    {
        /// <summary>
        /// The date DataType writes only the calendar date, without a time part.
        /// </summary>
        [XmlElement(DataType = "date")]
        public DateTime Created;

        public string Number;

        public SearchCriterionType SearchCriterion;

        public RequesterType Requester;

        public DisclosureReportTypeSummary Summary;

        public DisclosureReportTypeReport Report;

        public bool HasTruncatedInformations;

        /// <summary>
        /// XmlSerializer's Specified convention: HasTruncatedInformations is written only when this
        /// is true, and reading sets it true when the element is present. This tells a false value
        /// apart from an absent one.
        /// </summary>
        [XmlIgnore]
        public bool HasTruncatedInformationsSpecified;
    }

    public class DisclosureReportTypeReport
    {
        [XmlArrayItem("ObligationInformation", IsNullable = false)]
        public ObligationInformationDRType[] ObligationInformations;

        [XmlArrayItem("PaidObligationInformation", IsNullable = false)]
        public PaidObligationInformationDRType[] PaidObligationInformations;

        [XmlArrayItem("DocumentInformation", IsNullable = false)]
        public DisclosureReportTypeReportDocumentInformation[] DocumentInformations;
    }

    public class DisclosureReportTypeReportDocumentInformation
    {
        public string Name;

        public string Series;

        public string Number;

        [XmlElement(DataType = "date")]
        public DateTime IssueDate;

        /// <summary>
        /// IssueDate is written only when this is true; when the element is absent, IssueDate keeps
        /// DateTime's default after reading.
        /// </summary>
        [XmlIgnore]
        public bool IssueDateSpecified;

        public string Circumstances;

        public string DrawerName;

        public string DrawerOffice;

        public string FirstName;

        public string SecondName;

        public string Surname;

        public string Validator;

        [XmlArrayItem("Property", IsNullable = false)]
        public PropertiesTypeProperty[] Properties;
    }

    public class DisclosureReportTypeSummary
    {
        /// <summary>
        /// Plain int fields carry no default marker, so they are always written, zero included.
        /// </summary>
        public int InformationCount;

        public int ObligationCount;

        public int DebtorsCount;

        public int CreditorsCount;

        public MoneyType TotalArrears;
    }

    /// <summary>
    /// Error details, used both per order under Fail and for the whole document as
    /// Response.FatalError. Protocol passes ErrorCode and ErrorMessage into a ProtocolReport.
    /// </summary>
    public class FailType
    {
        public string ErrorCode;

        public string ErrorMessage;
    }

    public class InformationsResponseType
    {
        public string OrderID;

        [XmlElement("Fail", typeof(FailType))]
        [XmlElement("Success", typeof(InformationsType))]
        public object Item;
    }

    /// <summary>
    /// Success payload of GetInformations: two optional arrays, each wrapped in its own element.
    /// </summary>
    public class InformationsType
    {
        [XmlArrayItem("PaidObligationInformation", IsNullable = false)]
        public PaidObligationInformationType[] PaidObligationInformations;

        [XmlArrayItem("DocumentInformation", IsNullable = false)]
        public DocumentInformationType[] DocumentInformations;
    }

    public class ManagementResponseType
    {
        /// <summary>
        /// Several element names share a class, so the object type alone cannot name the element.
        /// ChangeCaseOwner and ChangeInformationOwner both use SimpleResponseType, and the two
        /// validation-event queries share ValidationEventsResponseType. XmlChoiceIdentifier makes
        /// the serializer read and write the name through ItemElementName.
        /// </summary>
        [XmlElement("GetMonitorConditions", typeof(MonitorConditionsResponseType))]
        [XmlElement("GetDisclosureReports", typeof(DisclosureReportsResponseType))]
        [XmlElement("ChangeCaseOwner", typeof(SimpleResponseType))]
        [XmlElement("ChangeInformationOwner", typeof(SimpleResponseType))]
        [XmlElement("GetInformations", typeof(InformationsResponseType))]
        [XmlElement("GetDisclosureReport", typeof(DisclosureReportResponseType))]
        [XmlElement("GetCaseValidationEvents", typeof(ValidationEventsResponseType))]
        [XmlElement("GetInformationValidationEvents", typeof(ValidationEventsResponseType))]
        [XmlElement("GetCases", typeof(CasesResponseType))]
        [XmlChoiceIdentifier("ItemElementName")]
        public object Item;

        /// <summary>
        /// Set by the serializer on reading. Before writing, it must hold the member that matches
        /// the element name for the object in Item.
        /// </summary>
        [XmlIgnore]
        public ManagementOrderItemChoiceType ItemElementName;
    }

    public class MonitorConditionsResponseType
    {
        public string OrderID;

        [XmlElement("Fail", typeof(FailType))]
        [XmlElement("Success", typeof(MonitorConditionsTypeMonitorCondition[]))]
        public object Item;
    }

    /// <summary>
    /// Entry in a GetMonitorConditions success array; DateTo is optional through DateToSpecified,
    /// while DateFrom is always written.
    /// </summary>
    public class MonitorConditionsTypeMonitorCondition
    {
        public string Nip;

        [XmlElement(DataType = "date")]
        public DateTime DateFrom;

        [XmlElement(DataType = "date")]
        public DateTime DateTo;

        [XmlIgnore]
        public bool DateToSpecified;

        /// <summary>
        /// Omitted from the output when equal to mnNoOne.
        /// </summary>
        [DefaultValue(MonitorNotificationType.mnNoOne)]
        public MonitorNotificationType MailTo;

        [DefaultValue(MonitorNotificationType.mnNoOne)]
        public MonitorNotificationType InfoCanalTo;

        public string Description;
    }

    /// <summary>
    /// Monitor-condition result that carries a Nip beside OrderID and a Fail or Success element in
    /// Item.
    /// </summary>
    public class MonitorResponseType
    {
        public string OrderID;

        public string Nip;

        [XmlElement("Fail", typeof(FailType))]
        [XmlElement("Success", typeof(SuccessType))]
        public object Item;
    }

    /// <summary>
    /// Registers ProviderType with the serializer as a known subclass, so a value of that type is
    /// accepted where this base type is declared.
    /// </summary>
    [XmlInclude(typeof(ProviderType))]
    public class NonRequiredLegalPersonType
    {
        public string Name;

        public string Nip;

        public string Regon;

        public string RegistrationNumber;

        public string RegistryName;

        public string Selvimex;

        public AddressType SeatAddress;

        [XmlArrayItem("Person", IsNullable = false)]
        public PersonsTypePerson[] Persons;

        public string FirstName;

        public string SecondName;

        public string Surname;

        public string Citizenship;

        [XmlElement(DataType = "date")]
        public DateTime Birthday;

        [XmlIgnore]
        public bool BirthdaySpecified;

        public string Pesel;

        public string DocumentSeries;

        public string DocumentNumber;

        public string DocumentType;

        public AddressType Address;

        /// <summary>
        /// Never written or read by the serializer; after deserialization it is false until code
        /// sets it.
        /// </summary>
        [XmlIgnore]
        public bool isConsumer;
    }

    public class ObligationInformationDRType
    {
        public string Title;

        public string Type;

        [XmlElement(DataType = "date")]
        public DateTime PaymentDate;

        public string Proceedings;

        public string Objections;

        [XmlElement(DataType = "date")]
        public DateTime CallSent;

        [XmlIgnore]
        public bool CallSentSpecified;

        public MoneyType Debt;

        public MoneyType Arrears;

        [XmlArrayItem("Property", IsNullable = false)]
        public PropertiesTypeProperty[] Properties;

        public DebtorType Debtor;

        public ProviderType Provider;
    }

    /// <summary>
    /// Root element named Output with no namespace; IsNullable false means a null root is not
    /// written as xsi:nil.
    /// </summary>
    [XmlRoot(Namespace = "", IsNullable = false)]
    public class Output
    {
        public HeaderType Header;

        public ResponseType Response;

        /// <summary>
        /// Each array is wrapped in its own element, with one named child per entry. Protocol pairs
        /// entries by index with the request's order arrays, so their order matters.
        /// </summary>
        [XmlArrayItem("ServiceResponse", IsNullable = false)]
        public ServiceResponseType[] ServiceResponses;

        [XmlArrayItem("ManagementResponse", IsNullable = false)]
        public ManagementResponseType[] ManagementResponses;

        [XmlArrayItem("SearchResponse", IsNullable = false)]
        public SearchResponseType[] SearchResponses;
    }

    public class PaidObligationInformationDRType
    {
        public MoneyType Amount1;

        public MoneyType Amount2;

        public PaidObligationDebtorType Debtor;

        public ProviderType Provider;
    }

    public class ProviderType : NonRequiredLegalPersonType { }

    public class RequesterType
    {
        public string CompanyName;

        public AddressType Address;
    }

    public class ResponseType
    {
        /// <summary>
        /// Kept as strings of XML type nonNegativeInteger, so the serializer does no numeric
        /// conversion; Protocol converts them with Convert.ToInt32.
        /// </summary>
        [XmlElement(DataType = "nonNegativeInteger")]
        public string OrderCount;

        [XmlElement(DataType = "nonNegativeInteger")]
        public string Success;

        [XmlElement(DataType = "nonNegativeInteger")]
        public string Fail;

        /// <summary>
        /// When present, Protocol reports this error and ignores the three totals.
        /// </summary>
        public FailType FatalError;
    }

    public class SearchCriterionType
    {
        public string Nip;

        public string Pesel;

        [XmlElement(DataType = "date")]
        public DateTime AuthorizationDate;

        [XmlIgnore]
        public bool AuthorizationDateSpecified;

        public string FirstName;

        public string Surname;

        [XmlElement(DataType = "date")]
        public DateTime ActAuthorizationDate;

        [XmlIgnore]
        public bool ActAuthorizationDateSpecified;
    }

    public class SearchRegistryResponseType
    {
        public string OrderID;

        [XmlElement("Fail", typeof(FailType))]
        [XmlElement("Success", typeof(SearchRegistryResponseTypeSuccess))]
        public object Item;
    }

    /// <summary>
    /// Success payload of SearchRegistry: a Reports element with one Report child per
    /// DisclosureReportType.
    /// </summary>
    public class SearchRegistryResponseTypeSuccess
    {
        [XmlArrayItem("Report", IsNullable = false)]
        public DisclosureReportType[] Reports;
    }

    public class SearchResponseType
    {
        /// <summary>
        /// Four search kinds share DisclosureReportResponseType, so ItemElementName is the only
        /// record of which search produced the response; IsFail switches on it.
        /// </summary>
        [XmlElement("SearchMe", typeof(DisclosureReportResponseType))]
        [XmlElement("SearchRegistry", typeof(SearchRegistryResponseType))]
        [XmlElement("SearchConsumer", typeof(DisclosureReportResponseType))]
        [XmlElement("SearchDocument", typeof(DisclosureReportResponseType))]
        [XmlElement("SearchLegalPerson", typeof(DisclosureReportResponseType))]
        [XmlChoiceIdentifier("ItemElementName")]
        public object Item;

        [XmlIgnore]
        public SearchOrderItemChoiceType ItemElementName;
    }

    public class ServiceResponseType
    {
        /// <summary>
        /// The four monitor-condition orders map to MonitorResponseType and the rest to
        /// SimpleResponseType; ItemElementName tells apart elements of the same class.
        /// </summary>
        [XmlElement("UnsuspendCaseObligation", typeof(SimpleResponseType))]
        [XmlElement("AddMonitorCondition", typeof(MonitorResponseType))]
        [XmlElement("RemoveMonitorCondition", typeof(MonitorResponseType))]
        [XmlElement("SuspendCaseObligation", typeof(SimpleResponseType))]
        [XmlElement("StopMonitorCondition", typeof(MonitorResponseType))]
        [XmlElement("UnsuspendCase", typeof(SimpleResponseType))]
        [XmlElement("UnsuspendInformation", typeof(SimpleResponseType))]
        [XmlElement("AddCase", typeof(SimpleResponseType))]
        [XmlElement("AddInformation", typeof(SimpleResponseType))]
        [XmlElement("RemoveInformation", typeof(SimpleResponseType))]
        [XmlElement("UpdateInformation", typeof(SimpleResponseType))]
        [XmlElement("RemoveCase", typeof(SimpleResponseType))]
        [XmlElement("SuspendCase", typeof(SimpleResponseType))]
        [XmlElement("UpdateCase", typeof(SimpleResponseType))]
        [XmlElement("SuspendInformation", typeof(SimpleResponseType))]
        [XmlElement("UpdateMonitorCondition", typeof(MonitorResponseType))]
        [XmlChoiceIdentifier("ItemElementName")]
        public object Item;

        [XmlIgnore]
        public ServiceOrderItemChoiceType ItemElementName;
    }

    /// <summary>
    /// Result of a service or owner-change order: ID and IDProperty sit beside a Fail or Success
    /// element in Item.
    /// </summary>
    public class SimpleResponseType
    {
        public string OrderID;

        public string ID;

        public string IDProperty;

        [XmlElement("Fail", typeof(FailType))]
        [XmlElement("Success", typeof(SuccessType))]
        public object Item;
    }

    public class SuccessType
    {
        /// <summary>
        /// XmlText maps the element's text content to Value instead of to a child element.
        /// </summary>
        [XmlText]
        public string Value;
    }

    public class ValidationEventsResponseType
    {
        public string OrderID;

        [XmlElement("Fail", typeof(FailType))]
        [XmlElement("Success", typeof(ValidationEventType[]))]
        public object Item;
    }

    /// <summary>
    /// Event record returned in an array by the two validation-event queries; Code has no default
    /// marker, so it is always written.
    /// </summary>
    public class ValidationEventType
    {
        public string ID;

        public string IDProperty;

        public int Code;

        public string Description;
    }
}
