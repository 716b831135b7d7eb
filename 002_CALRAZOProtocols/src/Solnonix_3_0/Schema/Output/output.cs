/*
 * Response-side types of the SOLNONIX 3.0 output schema, mapped for XmlSerializer. Most responses
 * expose one object Item that holds either a result or an Error, with the element name chosen from
 * the Item's runtime type. Where one type serves several element names, an XmlChoiceIdentifier
 * enum property picks the name instead. Optional values follow the XmlSerializer conventions: a
 * bool XxxSpecified property decides whether Xxx is written, and DefaultValue(false) keeps a false
 * flag out of the XML. Order responses derive from OrderResponse, whose status attribute decides
 * which input orders the repeat file keeps.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using CALRAZO.Protocols.Solnonix_3_0.Schema.Common;

namespace CALRAZO.Protocols.Solnonix_3_0.Schema.Output
{
    [Serializable]
    [XmlType(AnonymousType = true)]
    public class ChangeInformationOwnerOrderResponse
    {

        /// <summary>
        /// Starting at false matches DefaultValue(false), so an untouched instance writes no
        /// verifyResult attribute; only true is written.
        /// </summary>
        public ChangeInformationOwnerOrderResponse() => this.VerifyResult = false;

        /// <summary>
        /// Case and Error are alternatives: the serializer writes whichever element matches the
        /// runtime type, and any other type fails on serialization.
        /// </summary>
        [XmlElement("Case", typeof(ResponseCase))]
        [XmlElement("Error", typeof(Error))]
        public object Item { get; set; }

        [XmlAttribute("verifyResult")]
        [DefaultValue(false)]
        public bool VerifyResult { get; set; }

        [XmlAttribute("loginName")]
        public string LoginName { get; set; }
    }

    /// <summary>
    /// Every member is an optional element, left out of the XML when null.
    /// </summary>
    [Serializable]
    [XmlType(AnonymousType = true)]
    public class Consumer2003
    {

        public string FirstName { get; set; }

        public string SecondName { get; set; }

        public string Surname { get; set; }

        public ConsumerIdentityNumber IdentityNumber { get; set; }

        public DocumentNumber DocumentNumber { get; set; }
    }

    [Serializable]
    public class DisclosureReport
    {

        public string Number { get; set; }

        /// <summary>
        /// Created has no Specified flag, so it is always written, as default(DateTime) when unset.
        /// </summary>
        public DateTime Created { get; set; }

        public SearchCriterion SearchCriterion { get; set; }

        public Requester Requester { get; set; }

        public Summary Summary { get; set; }

        public Report Report { get; set; }
    }

    [Serializable]
    public class DisclosureReportResponse
    {

        /// <summary>
        /// Holds either a DisclosureReport or an Error, told apart by runtime type.
        /// </summary>
        [XmlElement("DisclosureReport", typeof(DisclosureReport))]
        [XmlElement("Error", typeof(Error))]
        public object Item { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true)]
    public class DisclosureReportsCollectionResponse
    {

        /// <summary>
        /// With XmlElement on an array the reports appear as repeated DisclosureReport elements
        /// directly inside the parent, with no extra wrapper.
        /// </summary>
        [XmlElement("DisclosureReport")]
        public DisclosureReport[] DisclosureReport { get; set; }
    }

    [Serializable]
    public class DisclosureReportsResponse
    {

        [XmlElement("DisclosureReports", typeof(DisclosureReportsCollectionResponse))]
        [XmlElement("Error", typeof(Error))]
        public object Item { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true)]
    public class DRDocumentInformation
    {

        public Provider Provider { get; set; }

        public DocumentNumber Document { get; set; }

        /// <summary>
        /// DataType date writes only the calendar part, dropping any time of day; the value is
        /// written only when IssueDateSpecified is true.
        /// </summary>
        [XmlElement(DataType = "date")]
        public DateTime IssueDate { get; set; }

        [XmlIgnore]
        public bool IssueDateSpecified { get; set; }

        public string FirstName { get; set; }

        public string SecondName { get; set; }

        public string Surname { get; set; }

        public string DrawerName { get; set; }

        public string DrawerOffice { get; set; }

        public string Circumstances { get; set; }

        public string Validator { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true)]
    public class DRObligationInformation
    {

        public Debtor Debtor { get; set; }

        public Provider Provider { get; set; }

        /// <summary>
        /// Title strings and Type enum values may be mixed in one array; each entry's element name
        /// comes from its runtime type, so entries must be strings or ObligationTypeEnum values.
        /// </summary>
        [XmlElement("Title", typeof(string))]
        [XmlElement("Type", typeof(ObligationTypeEnum))]
        public object[] Items { get; set; }

        public string CustomType { get; set; }

        /// <summary>
        /// PaymentDate has no Specified flag and is always written, unlike NoObjections and
        /// CallSent.
        /// </summary>
        public DateTime PaymentDate { get; set; }

        public string Proceedings { get; set; }

        public string Objections { get; set; }

        public bool NoObjections { get; set; }

        [XmlIgnore]
        public bool NoObjectionsSpecified { get; set; }

        public DateTime CallSent { get; set; }

        [XmlIgnore]
        public bool CallSentSpecified { get; set; }

        public Money Debt { get; set; }

        public Money Arrears { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true)]
    public class Entrepreneur2003
    {

        public string Name { get; set; }

        public Address AddressForMail { get; set; }

        public Address ResidenceAddress { get; set; }

        public Address SeatAddress { get; set; }

        public NonConsumerIdentityNumber NonConsumerIdentityNumber { get; set; }

        public string FirstName { get; set; }

        public string Surname { get; set; }
    }

    [Serializable]
    public class Error
    {

        /// <summary>
        /// Leaves CodeSpecified false, so the code attribute is omitted unless set later; reading
        /// XML that has the attribute sets the flag.
        /// </summary>
        public Error()
        {
        }

        /// <summary>
        /// Sets CodeSpecified so the code is written even when it is 0.
        /// </summary>
        public Error(int errorCode, string message)
        {
            this.Code = errorCode;
            this.Message = message;
            this.CodeSpecified = true;
        }

        [XmlAttribute("code")]
        public int Code { get; set; }

        [XmlIgnore]
        public bool CodeSpecified { get; set; }

        /// <summary>
        /// The message is the element's text content, not a child element.
        /// </summary>
        [XmlText]
        public string Message { get; set; }
    }

    [Serializable]
    public class GetCasesResponse : GetCases
    {

        /// <summary>
        /// Adds the found cases, wrapped in a Result element with one Case child each, to the
        /// members inherited from GetCases.
        /// </summary>
        [XmlArrayItem("Case", IsNullable = false)]
        public ResponseCase[] Result { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true)]
    public class GetInformationResponse
    {

        [XmlElement("Case", typeof(ResponseCase))]
        [XmlElement("Error", typeof(Error))]
        public object Item { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true)]
    public class GetInformationsResponse
    {

        [XmlElement("Cases", typeof(GetCasesResponse))]
        [XmlElement("Error", typeof(Error))]
        public object Item { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true)]
    public class GetInformationsVerificationEventsResponse
    {

        [XmlElement("Error", typeof(Error))]
        [XmlElement("Result", typeof(VerificationResult))]
        public object Item { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true)]
    public class GetMonitorConditionsResponse
    {

        /// <summary>
        /// Item is either an Error or a MonitorConditionsResponse, written under the element name
        /// given here.
        /// </summary>
        [XmlElement("Error", typeof(Error))]
        [XmlElement("MonitorConditons", typeof(MonitorConditionsResponse))]
        public object Item { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true)]
    public class InformationManagementOrderResponse : OrderResponse
    {

        /// <summary>
        /// InformationResponse stands behind five element names, so its runtime type cannot choose
        /// the name; the serializer uses InformationManagementOrderResponseType instead. That
        /// property must name the element matching Item when a response is built, and it is filled
        /// in when one is read.
        /// </summary>
        [XmlElement("AddInformation", typeof(InformationResponse))]
        [XmlElement("ChangeInformationOwner", typeof(ChangeInformationOwnerOrderResponse))]
        [XmlElement("GetInformation", typeof(GetInformationResponse))]
        [XmlElement("GetInformationsVerificationEvents", typeof(GetInformationsVerificationEventsResponse))]
        [XmlElement("GetInformations", typeof(GetInformationsResponse))]
        [XmlElement("ProcessSnapshot", typeof(ProcessSnapshotOrderResponse))]
        [XmlElement("RemoveInformation", typeof(InformationResponse))]
        [XmlElement("SendNotification", typeof(SimpleResponseInformation))]
        [XmlElement("SuspendInformation", typeof(InformationResponse))]
        [XmlElement("UnsuspendInformation", typeof(InformationResponse))]
        [XmlElement("UpdateInformation", typeof(InformationResponse))]
        [XmlChoiceIdentifier("InformationManagementOrderResponseType")]
        public object Item { get; set; }

        /// <summary>
        /// XmlIgnore keeps the selector out of the XML; its enum members have to match the element
        /// names above for the choice mapping to resolve.
        /// </summary>
        [XmlIgnore]
        public InformationManagementOrderType InformationManagementOrderResponseType { get; set; }
    }

    [Serializable]
    public class InformationResponse : SimpleResponseInformation
    {

        /// <summary>
        /// False start mirrors DefaultValue(false), so the attribute appears only when the result
        /// is true.
        /// </summary>
        public InformationResponse() => this.VerifyResult = false;

        /// <summary>
        /// The three obligation kinds and the case are alternatives told apart by runtime type; a
        /// Case item has to be an InformationResponseCase.
        /// </summary>
        [XmlElement("AlimonyObligationInformation", typeof(ResponseAlimonyObligation))]
        [XmlElement("Case", typeof(InformationResponseCase))]
        [XmlElement("ExecutiveObligationInformation", typeof(ResponseExecutiveObligation))]
        [XmlElement("ObligationInformation", typeof(ResponseObligation))]
        public object Item { get; set; }

        [XmlAttribute("verifyResult")]
        [DefaultValue(false)]
        public bool VerifyResult { get; set; }
    }

    [Serializable]
    public class InformationResponseCase : ResponseCase
    {

        /// <summary>
        /// Mirrors DefaultValue(false): notifyDebtor is written only when true.
        /// </summary>
        public InformationResponseCase() => this.NotifyDebtor = false;

        [XmlAttribute("notifyDebtor")]
        [DefaultValue(false)]
        public bool NotifyDebtor { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true)]
    public class LegalPerson2003
    {

        public string Name { get; set; }

        public NonConsumerIdentityNumber IdentityNumber { get; set; }

        public Address SeatAddress { get; set; }

        public string Regon { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true)]
    public class MonitorConditionManagementOrderResponse : OrderResponse
    {

        /// <summary>
        /// MonitorManagementResponse backs five element names, so
        /// MonitorConditionManagementOrderResponseType decides which one is written and must be set
        /// together with Item; CheckEvents maps to a plain object.
        /// </summary>
        [XmlElement("AddMonitorCondition", typeof(MonitorManagementResponse))]
        [XmlElement("ChangeMonitorConditionOwner", typeof(MonitorManagementResponse))]
        [XmlElement("CheckEvents", typeof(object))]
        [XmlElement("GetMonitorConditions", typeof(GetMonitorConditionsResponse))]
        [XmlElement("RemoveMonitorCondition", typeof(MonitorManagementResponse))]
        [XmlElement("StopMonitorCondition", typeof(MonitorManagementResponse))]
        [XmlElement("UpdateMonitorCondition", typeof(MonitorManagementResponse))]
        [XmlChoiceIdentifier("MonitorConditionManagementOrderResponseType")]
        public object Item { get; set; }

        [XmlIgnore]
        public MonitorConditionManagementOrderResponseTypeEnum MonitorConditionManagementOrderResponseType { get; set; }
    }

    [Serializable]
    public class MonitorConditionRersponse : MonitorCondition
    {

        [XmlAttribute("loginName")]
        public string LoginName { get; set; }

        /// <summary>
        /// Unlike the other verifyResult attributes, this one is governed by VerifyResultSpecified,
        /// so a false value is written whenever the flag is set.
        /// </summary>
        [XmlAttribute("verifyResult")]
        public bool VerifyResult { get; set; }

        [XmlIgnore]
        public bool VerifyResultSpecified { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true)]
    public class MonitorConditionsResponse : GetMonitorConditions
    {

        /// <summary>
        /// Results are wrapped in a Result element with one MonitorCondition child per entry.
        /// </summary>
        [XmlArrayItem("MonitorCondition", IsNullable = false)]
        public MonitorConditionRersponse[] Result { get; set; }
    }

    [Serializable]
    public class MonitorManagementResponse
    {

        [XmlElement("Error", typeof(Error))]
        [XmlElement("MonitorCondition", typeof(MonitorConditionRersponse))]
        public object Item { get; set; }
    }

    [Serializable]
    public class OrderResponse : OrderBase
    {

        /// <summary>
        /// Status has no Specified flag, so every order response writes one; GetRepeatFile drops
        /// only the input orders whose response reads Success.
        /// </summary>
        [XmlAttribute("status")]
        public ResponseStatusEnum Status { get; set; }
    }

    [Serializable]
    public class OutputIdentifier
    {

        public string UserId { get; set; }

        public string SystemId { get; set; }
    }

    [Serializable]
    public class ProcessSnapshotInformationManagementOrder : OrderBase
    {

        /// <summary>
        /// Snapshot orders in the output carry request types from the Input schema namespace, told
        /// apart by runtime type.
        /// </summary>
        [XmlElement("AddInformation", typeof(Input.AddInformation))]
        [XmlElement("RemoveInformation", typeof(EntityManagementWithVerification))]
        [XmlElement("UpdateInformation", typeof(Input.UpdateInformation))]
        public object Item { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true)]
    public class ProcessSnapshotInformationManagementOrders
    {

        [XmlElement("Order")]
        public ProcessSnapshotInformationManagementOrder[] Order { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true)]
    public class ProcessSnapshotOrderResponse
    {

        [XmlElement("Error", typeof(Error))]
        [XmlElement("InformationManagementOrders", typeof(ProcessSnapshotInformationManagementOrders))]
        public object Item { get; set; }
    }

    [Serializable]
    public class Provider
    {

        /// <summary>
        /// Provider accepts a consumer, entrepreneur or legal person; Provider2003 below has no
        /// consumer choice.
        /// </summary>
        [XmlElement("Consumer", typeof(Consumer))]
        [XmlElement("Entrepreneur", typeof(Entrepreneur))]
        [XmlElement("LegalPerson", typeof(LegalPerson))]
        public object Item { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true)]
    public class Provider2003
    {

        [XmlElement("Entrepreneur", typeof(Entrepreneur2003))]
        [XmlElement("LegalPerson", typeof(LegalPerson2003))]
        public object Item { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true)]
    public class Report
    {

        [XmlArrayItem("ObligationInformation", IsNullable = false)]
        public DRObligationInformation[] ObligationInformations { get; set; }

        [XmlArrayItem("DocumentInformation", IsNullable = false)]
        public DRDocumentInformation[] DocumentInformations { get; set; }
    }

    [Serializable]
    public class Requester
    {

        /// <summary>
        /// The requester is one of the three Min party types, chosen by runtime type, alongside its
        /// login details.
        /// </summary>
        [XmlElement("Consumer", typeof(ConsumerMin))]
        [XmlElement("Entrepreneur", typeof(EntrepreneurMin))]
        [XmlElement("LegalPerson", typeof(LegalPersonMin))]
        public object Item { get; set; }

        public string LoginFullName { get; set; }

        public string LoginName { get; set; }
    }

    [Serializable]
    public class ResponseAlimonyObligation : AlimonyObligation
    {

        [XmlAttribute("systemID")]
        public string SystemId { get; set; }

        [XmlAttribute("userID")]
        public string UserId { get; set; }

        /// <summary>
        /// deliveryDate and modified keep full date and time, whereas suspendedFrom and suspendedTo
        /// are date-only; each is written only when its Specified flag is true.
        /// </summary>
        [XmlAttribute("deliveryDate")]
        public DateTime DeliveryDate { get; set; }

        [XmlIgnore]
        public bool DeliveryDateSpecified { get; set; }

        [XmlAttribute("modified")]
        public DateTime Modified { get; set; }

        [XmlIgnore]
        public bool ModifiedSpecified { get; set; }

        [XmlAttribute(AttributeName = "suspendedFrom", DataType = "date")]
        public DateTime SuspendedFrom { get; set; }

        [XmlIgnore]
        public bool SuspendedFromSpecified { get; set; }

        [XmlAttribute(AttributeName = "suspendedTo", DataType = "date")]
        public DateTime SuspendedTo { get; set; }

        [XmlIgnore]
        public bool SuspendedToSpecified { get; set; }

        /// <summary>
        /// Written whenever non-null, independent of whether the suspension dates are set.
        /// </summary>
        [XmlAttribute("suspendedComment")]
        public string SuspendedComment { get; set; }
    }
}
