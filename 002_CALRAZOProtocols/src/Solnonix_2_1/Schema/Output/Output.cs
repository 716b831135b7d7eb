/*
 * Defines the classes that XmlSerializer maps to and from the Output XML document. The root Output
 * holds a header, a ResponseType summary and wrapped arrays of service, management and search
 * responses. Most response classes pair an OrderID with an object Item, and the runtime type of
 * Item picks the element name: a FailType is written as Fail and the payload as Success.
 * ManagementResponseType instead needs ItemElementName set, because two of its names share one
 * type. A bool with a Specified suffix must be true for its date to be written. A field equal to
 * its DefaultValue is left out, so ShowProvider and Verified, initialized to true, read as true
 * when absent.
 */
using CALRAZO.Protocols.Solnonix_2_1.Schema.Common;
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace CALRAZO.Protocols.Solnonix_2_1.Schema.Output
{
    /// <remarks/>
    [Serializable]
    public partial class Case
    {
        /// <remarks/>
        public string ID;

        /// <remarks/>
        public string IDProperty;

        /// <remarks/>
        [DefaultValue(false)]
        public bool Blocked;

        /// <remarks/>
        [DefaultValue(false)]
        public bool Doubts;

        /// <remarks/>
        [XmlElement(DataType = "date")]
        public System.DateTime SuspendedFrom;

        /// <remarks/>
        [XmlIgnore]
        public bool SuspendedFromSpecified;

        /// <remarks/>
        [XmlElement(DataType = "date")]
        public System.DateTime SuspendedTo;

        /// <remarks/>
        [XmlIgnore]
        public bool SuspendedToSpecified;

        /// <remarks/>
        public Common.DebtorType Debtor;

        /// <remarks/>
        public Common.CaseObligationsType CaseObligations;

        /// <remarks/>
        [XmlArrayItem("Property", IsNullable = false)]
        public Common.PropertiesTypeProperty[] Properties;

        /// <remarks/>
        [DefaultValue(true)]
        public bool ShowProvider = true;

        /// <remarks/>
        [DefaultValue(true)]
        public bool Verified = true;
    }

    /// <remarks/>
    [Serializable]
    public partial class CaseObligationOutType
    {
        /// <remarks/>
        public Common.CaseIdType Case;

        /// <remarks/>
        [XmlElement("CaseAlimonyObligation", typeof(Common.CaseObligationsTypeAlimonyObligation))]
        [XmlElement("CaseExecutiveObligation", typeof(Common.CaseObligationsTypeExecutiveObligation))]
        [XmlElement("CaseObligation", typeof(Common.CaseObligationsTypeCaseObligation))]
        [XmlElement("SubstituteCareCaseObligation", typeof(Common.CaseObligationsTypeSubstituteCareObligation))]
        public object Item;
    }

    /// <remarks/>
    [Serializable]
    public partial class CasesResponseType
    {
        /// <remarks/>
        public string OrderID;

        /// <remarks/>
        [XmlElement("Fail", typeof(FailType))]
        [XmlElement("Success", typeof(Case[]))]
        public object Item;
    }

    /// <remarks/>
    [Serializable]
    public partial class DisclosureReportResponseType
    {
        /// <remarks/>
        public System.String OrderID;

        /// <remarks/>
        [XmlElement("Fail", typeof(FailType))]
        [XmlElement("Success", typeof(DisclosureReportType))]
        public object Item;
    }

    /// <remarks/>
    [Serializable]
    public partial class DisclosureReportsResponseType
    {

        /// <remarks/>
        public string OrderID;

        /// <remarks/>
        [XmlElement("Fail", typeof(FailType))]
        [XmlElement("Success", typeof(string[]))]
        public object Item;
    }

    /// <remarks/>
    [Serializable]
    public partial class DisclosureReportType
    {

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime Created;

        /// <remarks/>
        public string Number;

        /// <remarks/>
        public SearchCriterionType SearchCriterion;

        /// <remarks/>
        public RequesterType Requester;

        /// <remarks/>
        public DisclosureReportTypeSummary Summary;

        /// <remarks/>
        public DisclosureReportTypeReport Report;

        /// <remarks/>
        public bool HasTruncatedInformations;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HasTruncatedInformationsSpecified;
    }

    /// <remarks/>
    [Serializable]
    public partial class DisclosureReportTypeReport
    {

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("ObligationInformation", IsNullable = false)]
        public ObligationInformationDRType[] ObligationInformations;

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("PaidObligationInformation", IsNullable = false)]
        public PaidObligationInformationDRType[] PaidObligationInformations;

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("DocumentInformation", IsNullable = false)]
        public DisclosureReportTypeReportDocumentInformation[] DocumentInformations;
    }

    /// <remarks/>
    [Serializable]
    public partial class DisclosureReportTypeReportDocumentInformation
    {

        /// <remarks/>
        public string Name;

        /// <remarks/>
        public string Series;

        /// <remarks/>
        public string Number;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime IssueDate;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IssueDateSpecified;

        /// <remarks/>
        public string Circumstances;

        /// <remarks/>
        public string DrawerName;

        /// <remarks/>
        public string DrawerOffice;

        /// <remarks/>
        public string FirstName;

        /// <remarks/>
        public string SecondName;

        /// <remarks/>
        public string Surname;

        /// <remarks/>
        public string Validator;

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Property", IsNullable = false)]
        public PropertiesTypeProperty[] Properties;
    }

    /// <remarks/>
    [Serializable]
    public partial class DisclosureReportTypeSummary
    {

        /// <remarks/>
        public int InformationCount;

        /// <remarks/>
        public int ObligationCount;

        /// <remarks/>
        public int DebtorsCount;

        /// <remarks/>
        public int CreditorsCount;

        /// <remarks/>
        public Common.MoneyType TotalArrears;
    }

    /// <remarks/>
    [Serializable()]
    public partial class FailType
    {
        /// <summary>
        /// Shared failure payload: it is the type behind every Fail choice in the response classes
        /// here and behind ResponseType.FatalError. Each field is a plain child element, and
        /// XmlSerializer writes nothing for a string field left null, so a FailType with only
        /// ErrorCode set produces a Fail element containing just that one child.
        /// </summary>
        public string ErrorCode;

        /// <summary>
        /// Free text carried next to ErrorCode; nothing in the serialization ties the two fields
        /// together, so either one can appear in the XML without the other.
        /// </summary>
        public string ErrorMessage;
    }

    /// <remarks/>
    [Serializable]
    public partial class InformationsResponseType
    {
        /// <remarks/>
        public string OrderID;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Fail", typeof(FailType))]
        [System.Xml.Serialization.XmlElementAttribute("Success", typeof(InformationsType))]
        public object Item;
    }

    /// <remarks/>
    [Serializable]
    public partial class InformationsType
    {

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("PaidObligationInformation", IsNullable = false)]
        public Common.PaidObligationInformationType[] PaidObligationInformations;

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("DocumentInformation", IsNullable = false)]
        public Common.DocumentInformationType[] DocumentInformations;
    }

    /// <remarks/>
    [Serializable]
    public partial class ManagementResponseType
    {
        /// <remarks/>
        [XmlElement("GetMonitorConditions", typeof(MonitorConditionsResponseType))]
        [XmlElement("ProcessSnapshot", typeof(ProcessSnapshotResponseType))]
        [XmlElement("GetDisclosureReports", typeof(DisclosureReportsResponseType))]
        [XmlElement("ChangeCaseOwner", typeof(SimpleResponseType))]
        [XmlElement("ChangeInformationOwner", typeof(SimpleResponseType))]
        [XmlElement("GetInformations", typeof(InformationsResponseType))]
        [XmlElement("GetDisclosureReport", typeof(DisclosureReportResponseType))]
        [XmlElement("GetCaseValidationEvents", typeof(ValidationEventsResponseType))]
        [XmlElement("GetInformationValidationEvents", typeof(ValidationEventsResponseType))]
        [XmlElement("GetCases", typeof(CasesResponseType))]
        [XmlElement("CheckEvents", typeof(MonitorEventsResponseType))]
        [XmlChoiceIdentifier("ItemElementName")]
        public object Item;

        /// <remarks/>
        [XmlIgnore]
        public Common.ManagementOrderChoiceType ItemElementName;
    }

    /// <remarks/>
    [Serializable]
    public partial class MonitorCondition
    {
        /// <remarks/>
        public string Nip;

        /// <remarks/>
        [XmlElement(DataType = "date")]
        public System.DateTime DateFrom;

        /// <remarks/>
        [XmlElement(DataType = "date")]
        public System.DateTime DateTo;

        /// <remarks/>
        [XmlIgnore]
        public bool DateToSpecified;

        /// <remarks/>
        [DefaultValue(Common.MonitorNotificationType.mnNoOne)]
        public Common.MonitorNotificationType MailTo;

        /// <remarks/>
        [DefaultValue(Common.MonitorNotificationType.mnNoOne)]
        public Common.MonitorNotificationType InfoCanalTo;

        /// <remarks/>
        public string Description;
    }

    /// <remarks/>
    [Serializable]
    public partial class MonitorConditionsResponseType
    {
        /// <remarks/>
        public string OrderID;

        /// <remarks/>
        [XmlElement("Fail", typeof(FailType))]
        [XmlElement("Success", typeof(MonitorCondition[]))]
        public object Item;
    }

    /// <remarks/>
    [Serializable]
    public partial class MonitorEventsResponseType
    {
        /// <remarks/>
        public string OrderID;

        /// <remarks/>
        [XmlElement("Fail", typeof(FailType))]
        [XmlElement("Success", typeof(MonitorEventsType))]
        public object Item;
    }

    /// <remarks/>
    [Serializable]
    public partial class MonitorEventsType
    {
        /// <summary>
        /// Backing store for Event. Unlike most classes in this file, this one exposes its data
        /// through a property, and XmlSerializer reads and writes through that public property
        /// rather than this private field.
        /// </summary>
        private MonitorEventType[] eventField;

        /// <remarks/>
        [XmlElement("Event")]
        public MonitorEventType[] Event
        {
            // Returns the stored array reference itself, so the caller and the instance share one
            // array; it stays null until something is assigned.
            get { return this.eventField; }
            // The property carries XmlElement("Event") rather than XmlArray, so each item is
            // written as its own Event element directly under the parent with no wrapper element.
            // Assigning replaces the whole array; nothing is merged.
            set { this.eventField = value; }
        }
    }

    /// <remarks/>
    [Serializable]
    public partial class MonitorEventType
    {
        /// <remarks/>
        public string Nip;

        /// <remarks/>
        public string Description;

        /// <remarks/>
        public MonitorEventTypeType Type;

        /// <remarks/>
        public System.DateTime Date;
    }

    /// <remarks/>
    [Serializable]
    public partial class MonitorResponseType
    {
        /// <remarks/>
        public string OrderID;

        /// <remarks/>
        public string Nip;

        /// <remarks/>
        [XmlElement("Fail", typeof(FailType))]
        [XmlElement("Success", typeof(SuccessType))]
        public object Item;
    }

    /// <remarks/>
    [Serializable]
    [XmlInclude(typeof(ProviderType))]
    public partial class NonRequiredLegalPersonType
    {
        /// <remarks/>
        public string Name;

        /// <remarks/>
        public string Nip;

        /// <remarks/>
        public string Regon;

        /// <remarks/>
        public string RegistrationNumber;

        /// <remarks/>
        public string RegistryName;

        /// <remarks/>
        public string Selvimex;

        /// <remarks/>
        public Common.AddressType SeatAddress;

        /// <remarks/>
        [XmlArrayItem("Person", IsNullable = false)]
        public Common.PersonsTypePerson[] Persons;

        /// <remarks/>
        public string FirstName;

        /// <remarks/>
        public string SecondName;

        /// <remarks/>
        public string Surname;

        /// <remarks/>
        public string Citizenship;

        /// <remarks/>
        [XmlElement(DataType = "date")]
        public System.DateTime Birthday;

        /// <remarks/>
        [XmlIgnore]
        public bool BirthdaySpecified;

        /// <remarks/>
        public string Pesel;

        /// <remarks/>
        public string DocumentSeries;

        /// <remarks/>
        public string DocumentNumber;

        /// <remarks/>
        public string DocumentType;

        /// <remarks/>
        public Common.AddressType Address;

        /// <remarks/>
        [XmlIgnore]
        public bool isConsumer;
    }

    /// <remarks/>
    [Serializable]
    public partial class ObligationInformationDRType
    {

        /// <remarks/>
        public string Title;

        /// <remarks/>
        public string Type;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime PaymentDate;

        /// <remarks/>
        public string Proceedings;

        /// <remarks/>
        public string Objections;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime CallSent;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CallSentSpecified;

        /// <remarks/>
        public Common.MoneyType Debt;

        /// <remarks/>
        public Common.MoneyType Arrears;

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Property", IsNullable = false)]
        public PropertiesTypeProperty[] Properties;

        /// <remarks/>
        public Common.DebtorType Debtor;

        /// <remarks/>
        public ProviderType Provider;
    }

    /// <remarks/>
    [Serializable]
    [XmlRoot(Namespace = "", IsNullable = false)]
    public partial class Output
    {
        /// <remarks/>
        public Common.HeaderType Header;

        /// <remarks/>
        public ResponseType Response;

        /// <remarks/>
        [XmlArrayItem("ServiceResponse", IsNullable = false)]
        public ServiceResponseType[] ServiceResponses;

        /// <remarks/>
        [XmlArrayItem("ManagementResponse", IsNullable = false)]
        public ManagementResponseType[] ManagementResponses;

        /// <remarks/>
        [XmlArrayItem("SearchResponse", IsNullable = false)]
        public SearchResponseType[] SearchResponses;
    }

    /// <remarks/>
    [Serializable]
    public partial class PaidObligationInformationDRType
    {
        /// <remarks/>
        public Common.MoneyType Amount1;

        /// <remarks/>
        public Common.MoneyType Amount2;

        /// <remarks/>
        public Common.PaidObligationDebtorType Debtor;

        /// <remarks/>
        public ProviderType Provider;
    }

    /// <remarks/>
    [Serializable]
    public partial class ProcessSnapshotResponseType
    {
        /// <remarks/>
        public string OrderID;

        /// <remarks/>
        [XmlElement("Fail", typeof(FailType))]
        [XmlElement("Success", typeof(ServiceOrder[]))]
        public object Item;
    }

    /// <remarks/>
    [Serializable]
    public partial class ProviderType : NonRequiredLegalPersonType
    {
    }

    /// <remarks/>
    [Serializable]
    public partial class RequesterType
    {
        /// <remarks/>
        public string CompanyName;

        /// <remarks/>
        public AddressType Address;
    }

    /// <remarks/>
    [Serializable]
    public partial class ResponseType
    {
        /// <summary>
        /// XmlSerializer maps the schema type nonNegativeInteger to a string field, so the value is
        /// kept as its text and is not limited to the range of int. Any code that adds or compares
        /// these values has to parse them first.
        /// </summary>
        [System.Xml.Serialization.XmlElement(DataType = "nonNegativeInteger")]
        public string OrderCount;

        /// <summary>
        /// Uses the same string mapping as OrderCount. Its element name Success is also used by the
        /// payloads of the other response types, but here it holds the text of a number.
        /// </summary>
        [System.Xml.Serialization.XmlElement(DataType = "nonNegativeInteger")]
        public string Success;

        /// <summary>
        /// Uses the same string mapping again. This Fail holds the text of a number, whereas Fail
        /// elsewhere in this file carries a FailType.
        /// </summary>
        [System.Xml.Serialization.XmlElement(DataType = "nonNegativeInteger")]
        public string Fail;

        /// <summary>
        /// Reuses FailType for an error that applies to the whole response. Left null, no
        /// FatalError element is written, and reading a document without that element leaves the
        /// field null.
        /// </summary>
        public FailType FatalError;
    }

    /// <remarks/>
    [Serializable]
    public partial class SearchCriterionType
    {

        /// <remarks/>
        public string Nip;

        /// <remarks/>
        public string Pesel;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime AuthorizationDate;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AuthorizationDateSpecified;

        /// <remarks/>
        public string FirstName;

        /// <remarks/>
        public string Surname;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime ActAuthorizationDate;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ActAuthorizationDateSpecified;
    }

    /// <remarks/>
    [Serializable]
    public partial class SearchRegistryResponseType
    {
        /// <remarks/>
        public string OrderID;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Fail", typeof(FailType))]
        [System.Xml.Serialization.XmlElementAttribute("Success", typeof(SearchRegistryResponseTypeSuccess))]
        public object Item;
    }
}
