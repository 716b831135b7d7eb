/*
 * Defines the XML-serializable request side of the protocol: order classes whose single Item holds
 * one operation, plus the payload classes those operations carry. Each order class pairs Item with
 * an XmlIgnore enum marked by XmlChoiceIdentifier; before serializing, callers must set that enum
 * to the element matching the object in Item, and on reading XmlSerializer fills it from the
 * element name it met. Order lists are plain wrapper classes whose Order array is written as
 * repeated Order elements. Optional dates use the Specified-flag pattern, and defaulted attributes
 * are initialized in constructors to the same value their DefaultValue attribute names.
 */
namespace CALRAZO.Protocols.Solnonix_3_2.Schema.Input
{
    [System.Serializable]
    public class AddInformation
    {
        /// <summary>
        /// Sets VerifyResult to false so it agrees with its DefaultValue; verifyResult is then only
        /// written when true.
        /// </summary>
        public AddInformation()
        {
            VerifyResult = false;
        }

        /// <summary>
        /// No choice identifier is used here, so the element name is picked from Item's runtime
        /// type: AddCase becomes Case, AddObligationInformation becomes ObligationInformation, and
        /// the two paid-obligation types become their own elements.
        /// </summary>
        [System.Xml.Serialization.XmlElement("Case", typeof(CALRAZO.Protocols.Solnonix_3_2.Schema.Common.AddCase))]
        [System.Xml.Serialization.XmlElement("ObligationInformation", typeof(AddObligationInformation))]
        [System.Xml.Serialization.XmlElement("PaidObligationCase", typeof(CALRAZO.Protocols.Solnonix_3_2.Schema.Common.AddPaidObligationCase))]
        [System.Xml.Serialization.XmlElement("PaidObligationInformation", typeof(CALRAZO.Protocols.Solnonix_3_2.Schema.Common.AddPaidObligationInformation))]
        public object Item { get; set; }

        [System.Xml.Serialization.XmlAttribute("userID")]
        public string UserId { get; set; }

        [System.ComponentModel.DefaultValueAttribute(false)]
        [System.Xml.Serialization.XmlAttribute("verifyResult")]
        public bool VerifyResult { get; set; }

        /// <summary>
        /// DataType date writes only the calendar date, so any time of day is dropped. The value is
        /// written only while SuspendedFromSpecified is true, and reading sets that flag when the
        /// attribute is present.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute(AttributeName = "suspendedFrom", DataType = "date")]
        public System.DateTime SuspendedFrom { get; set; }

        [System.Xml.Serialization.XmlIgnore]
        public bool SuspendedFromSpecified { get; set; }

        /// <summary>
        /// Written only while SuspendedToSpecified is true; reading sets the flag when the
        /// attribute is present.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute(AttributeName = "suspendedTo", DataType = "date")]
        public System.DateTime SuspendedTo { get; set; }

        [System.Xml.Serialization.XmlIgnore]
        public bool SuspendedToSpecified { get; set; }

        [System.Xml.Serialization.XmlAttribute("suspendedComment")]
        public string SuspendedComment { get; set; }
    }

    [System.Serializable]
    public class AddObligationInformation
    {
        public AddObligationInformationCase Case { get; set; }

        /// <summary>
        /// The element name comes from Item's runtime type among the three obligation kinds.
        /// </summary>
        [System.Xml.Serialization.XmlElement("AlimonyObligation", typeof(CALRAZO.Protocols.Solnonix_3_2.Schema.Common.AlimonyObligation))]
        [System.Xml.Serialization.XmlElement("ExecutiveObligation", typeof(CALRAZO.Protocols.Solnonix_3_2.Schema.Common.ExecutiveObligation))]
        [System.Xml.Serialization.XmlElement("Obligation", typeof(CALRAZO.Protocols.Solnonix_3_2.Schema.Common.Obligation))]
        public object Item { get; set; }
    }

    [System.Serializable]
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    public class AddObligationInformationCase
    {
        /// <summary>
        /// IdType starts at UserId to match its DefaultValue, so IDType is omitted on write unless
        /// changed.
        /// </summary>
        public AddObligationInformationCase()
        {
            IdType = CALRAZO.Protocols.Solnonix_3_2.Schema.Common.IdTypeEnum.UserId;
        }

        [System.Xml.Serialization.XmlAttribute("ID")]
        public string Id { get; set; }

        [System.ComponentModel.DefaultValueAttribute(CALRAZO.Protocols.Solnonix_3_2.Schema.Common.IdTypeEnum.UserId)]
        [System.Xml.Serialization.XmlAttribute("IDType")]
        public CALRAZO.Protocols.Solnonix_3_2.Schema.Common.IdTypeEnum IdType { get; set; }
    }

    [System.Serializable]
    public class ChangeOwner : CALRAZO.Protocols.Solnonix_3_2.Schema.Common.EntityManagement
    {
        /// <summary>
        /// Initializes VerifyResult to false, matching its DefaultValue, so the attribute appears
        /// only when true.
        /// </summary>
        public ChangeOwner()
        {
            VerifyResult = false;
        }

        public string LoginName { get; set; }

        [System.ComponentModel.DefaultValueAttribute(false)]
        [System.Xml.Serialization.XmlAttribute("verifyResult")]
        public bool VerifyResult { get; set; }
    }

    [System.Serializable]
    public class GetDisclosureReport
    {
        public string Number { get; set; }
    }

    [System.Serializable]
    public class GetDisclosureReports
    {
        /// <summary>
        /// Both dates are required elements with no Specified flag, so they are always written,
        /// including time of day.
        /// </summary>
        public System.DateTime DateFrom { get; set; }

        public System.DateTime DateTo { get; set; }
    }

    [System.Serializable]
    public class IncognitoSearchManagementOrder : CALRAZO.Protocols.Solnonix_3_2.Schema.Common.OrderBase
    {
        /// <summary>
        /// Although the four types differ, the XmlChoiceIdentifier still applies:
        /// IncognitoSearchManagementOrderType must be set to the element matching Item's type
        /// before writing.
        /// </summary>
        [System.Xml.Serialization.XmlElement("IncognitoSearchConsumer", typeof(CALRAZO.Protocols.Solnonix_3_2.Schema.Common.IncognitoSearchConsumer))]
        [System.Xml.Serialization.XmlElement("IncognitoSearchNonConsumer", typeof(CALRAZO.Protocols.Solnonix_3_2.Schema.Common.IncognitoSearchNonConsumer))]
        [System.Xml.Serialization.XmlElement("IncognitoSearchRegistryReportConsumer", typeof(CALRAZO.Protocols.Solnonix_3_2.Schema.Common.IncognitoSearchRegistryReportConsumer))]
        [System.Xml.Serialization.XmlElement("IncognitoSearchRegistryReportNonConsumer", typeof(CALRAZO.Protocols.Solnonix_3_2.Schema.Common.IncognitoSearchRegistryReportNonConsumer))]
        [System.Xml.Serialization.XmlChoiceIdentifier("IncognitoSearchManagementOrderType")]
        public object Item { get; set; }

        [System.Xml.Serialization.XmlIgnore]
        public CALRAZO.Protocols.Solnonix_3_2.Schema.Common.IncognitoSearchManagementOrderType IncognitoSearchManagementOrderType { get; set; }
    }

    public class IncognitoSearchManagementOrders
    {
        /// <summary>
        /// Each order becomes a repeated Order element directly under the wrapper, with no extra
        /// array element.
        /// </summary>
        [System.Xml.Serialization.XmlElement("Order")]
        public IncognitoSearchManagementOrder[] Order { get; set; }
    }

    [System.Serializable]
    public class InformationManagementOrder : CALRAZO.Protocols.Solnonix_3_2.Schema.Common.OrderBase
    {
        /// <summary>
        /// Several choices share a type, for example GetInformation with EntityManagement, and
        /// GetInformationsVerificationEvents takes a plain object, so only
        /// InformationManagementOrderType tells the serializer which element name to write; it must
        /// be set to match before serializing.
        /// </summary>
        [System.Xml.Serialization.XmlElement("AddInformation", typeof(AddInformation))]
        [System.Xml.Serialization.XmlElement("ChangeInformationOwner", typeof(ChangeOwner))]
        [System.Xml.Serialization.XmlElement("GetInformation", typeof(CALRAZO.Protocols.Solnonix_3_2.Schema.Common.EntityManagement))]
        [System.Xml.Serialization.XmlElement("GetInformationsVerificationEvents", typeof(object))]
        [System.Xml.Serialization.XmlElement("GetInformations", typeof(CALRAZO.Protocols.Solnonix_3_2.Schema.Common.GetInformations))]
        [System.Xml.Serialization.XmlElement("ProcessSnapshot", typeof(ProcessSnapshot))]
        [System.Xml.Serialization.XmlElement("RemoveInformation", typeof(RemoveInformation))]
        [System.Xml.Serialization.XmlElement("SendNotification", typeof(NotifyDebtorOrder))]
        [System.Xml.Serialization.XmlElement("SuspendInformation", typeof(SuspendInformation))]
        [System.Xml.Serialization.XmlElement("UnsuspendInformation", typeof(CALRAZO.Protocols.Solnonix_3_2.Schema.Common.EntityManagementWithVerification))]
        [System.Xml.Serialization.XmlElement("UpdateInformation", typeof(UpdateInformation))]
        [System.Xml.Serialization.XmlChoiceIdentifier("InformationManagementOrderType")]
        public object Item { get; set; }

        [System.Xml.Serialization.XmlIgnore]
        public CALRAZO.Protocols.Solnonix_3_2.Schema.Common.InformationManagementOrderType InformationManagementOrderType { get; set; }
    }

    /// <summary>
    /// TypeName sets the schema type name this class maps to, instead of one taken from the class
    /// name.
    /// </summary>
    [System.Xml.Serialization.XmlType(TypeName = "informationManagementOrdersType")]
    public class InformationManagementOrders
    {
        [System.Xml.Serialization.XmlElement("Order")]
        public InformationManagementOrder[] Order { get; set; }
    }

    /// <summary>
    /// Adds nothing to MonitorCondition; it is the one type used for both adding and updating a
    /// monitor condition in MonitorManagementOrder.
    /// </summary>
    [System.Serializable]
    public class MonitorConditionManagement : CALRAZO.Protocols.Solnonix_3_2.Schema.Common.MonitorCondition
    {
    }

    [System.Serializable]
    public class MonitorManagementOrder : CALRAZO.Protocols.Solnonix_3_2.Schema.Common.OrderBase
    {
        /// <summary>
        /// AddMonitorCondition and UpdateMonitorCondition both map to MonitorConditionManagement,
        /// so MonitorManagementOrderType alone decides which of the two is written and records
        /// which one was read.
        /// </summary>
        [System.Xml.Serialization.XmlElement("AddMonitorCondition", typeof(MonitorConditionManagement))]
        [System.Xml.Serialization.XmlElement("GetEvents", typeof(CALRAZO.Protocols.Solnonix_3_2.Schema.Common.GetMonitorEvents))]
        [System.Xml.Serialization.XmlElement("GetMonitorConditions", typeof(CALRAZO.Protocols.Solnonix_3_2.Schema.Common.GetMonitorConditions))]
        [System.Xml.Serialization.XmlElement("StopMonitorCondition", typeof(StopMonitorCondition))]
        [System.Xml.Serialization.XmlElement("UpdateMonitorCondition", typeof(MonitorConditionManagement))]
        [System.Xml.Serialization.XmlChoiceIdentifier("MonitorManagementOrderType")]
        public object Item { get; set; }

        [System.Xml.Serialization.XmlIgnore]
        public CALRAZO.Protocols.Solnonix_3_2.Schema.Common.MonitorManagementOrderType MonitorManagementOrderType { get; set; }
    }

    public class MonitorManagementOrders
    {
        [System.Xml.Serialization.XmlElement("Order")]
        public MonitorManagementOrder[] Order { get; set; }
    }

    [System.Serializable]
    public class NotifyDebtorOrder : CALRAZO.Protocols.Solnonix_3_2.Schema.Common.EntityManagement
    {
        public CALRAZO.Protocols.Solnonix_3_2.Schema.Common.NotifyDebtor Notify { get; set; }
    }

    [System.Serializable]
    public class ProcessSnapshot
    {
        /// <summary>
        /// A mixed array: each entry becomes Case or PaidObligationCase according to its runtime
        /// type, in array order.
        /// </summary>
        [System.Xml.Serialization.XmlElement("Case", typeof(ProcessSnapshotCase))]
        [System.Xml.Serialization.XmlElement("PaidObligationCase", typeof(ProcessSnapshotPaidObligationCase))]
        public object[] Items { get; set; }
    }

    [System.Serializable]
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    public class ProcessSnapshotCase : CALRAZO.Protocols.Solnonix_3_2.Schema.Common.UpdateCase
    {
        /// <summary>
        /// IdType starts at UserId so it agrees with its DefaultValue and IDType is omitted unless
        /// another kind is set.
        /// </summary>
        public ProcessSnapshotCase()
        {
            IdType = CALRAZO.Protocols.Solnonix_3_2.Schema.Common.IdTypeEnum.UserId;
        }

        public CALRAZO.Protocols.Solnonix_3_2.Schema.Common.NotifyDebtor Notify { get; set; }

        [System.Xml.Serialization.XmlAttribute("ID")]
        public string Id { get; set; }

        [System.ComponentModel.DefaultValueAttribute(CALRAZO.Protocols.Solnonix_3_2.Schema.Common.IdTypeEnum.UserId)]
        [System.Xml.Serialization.XmlAttribute("IDType")]
        public CALRAZO.Protocols.Solnonix_3_2.Schema.Common.IdTypeEnum IdType { get; set; }
    }

    [System.Serializable]
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    public class ProcessSnapshotPaidObligationCase : CALRAZO.Protocols.Solnonix_3_2.Schema.Common.UpdatePaidObligationCase
    {
        [System.Xml.Serialization.XmlAttribute("ID")]
        public string Id { get; set; }

        /// <summary>
        /// With XmlSerializer, IDType is left out of the output whenever IdType equals UserId.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(CALRAZO.Protocols.Solnonix_3_2.Schema.Common.IdTypeEnum.UserId)]
        [System.Xml.Serialization.XmlAttribute("IDType")]
        public CALRAZO.Protocols.Solnonix_3_2.Schema.Common.IdTypeEnum IdType { get; set; }
    }

    [System.Serializable]
    public class RemoveInformation : CALRAZO.Protocols.Solnonix_3_2.Schema.Common.EntityManagementWithVerification
    {
        /// <summary>
        /// RemoveReason starts at Paid to match its DefaultValue, so removeReason is written only
        /// for other reasons.
        /// </summary>
        public RemoveInformation()
        {
            RemoveReason = CALRAZO.Protocols.Solnonix_3_2.Schema.Common.RemoveReasonEnum.Paid;
        }

        [System.ComponentModel.DefaultValueAttribute(CALRAZO.Protocols.Solnonix_3_2.Schema.Common.RemoveReasonEnum.Paid)]
        [System.Xml.Serialization.XmlAttribute("removeReason")]
        public CALRAZO.Protocols.Solnonix_3_2.Schema.Common.RemoveReasonEnum RemoveReason { get; set; }
    }

    [System.Serializable]
    public class SearchManagementOrder : CALRAZO.Protocols.Solnonix_3_2.Schema.Common.OrderBase
    {
        /// <summary>
        /// SearchMe is mapped to plain object, so SearchManagementOrderType must be set to it
        /// explicitly; the serializer cannot infer that element from a bare object.
        /// </summary>
        [System.Xml.Serialization.XmlElement("GetDisclosureReport", typeof(GetDisclosureReport))]
        [System.Xml.Serialization.XmlElement("GetDisclosureReports", typeof(GetDisclosureReports))]
        [System.Xml.Serialization.XmlElement("SearchConsumer", typeof(CALRAZO.Protocols.Solnonix_3_2.Schema.Common.SearchConsumer))]
        [System.Xml.Serialization.XmlElement("SearchDocument", typeof(CALRAZO.Protocols.Solnonix_3_2.Schema.Common.SearchDocument))]
        [System.Xml.Serialization.XmlElement("SearchMe", typeof(object))]
        [System.Xml.Serialization.XmlElement("SearchNonConsumer", typeof(CALRAZO.Protocols.Solnonix_3_2.Schema.Common.SearchNonConsumer))]
        [System.Xml.Serialization.XmlChoiceIdentifier("SearchManagementOrderType")]
        public object Item { get; set; }

        [System.Xml.Serialization.XmlIgnore]
        public CALRAZO.Protocols.Solnonix_3_2.Schema.Common.SearchManagementOrderType SearchManagementOrderType { get; set; }
    }

    public class SearchManagementOrders
    {
        [System.Xml.Serialization.XmlElement("Order")]
        public SearchManagementOrder[] Order { get; set; }
    }

    [System.Serializable]
    public class StopMonitorCondition
    {
        public CALRAZO.Protocols.Solnonix_3_2.Schema.Common.NonConsumerIdentityNumber Number { get; set; }

        /// <summary>
        /// Written as a date-only element, and only while DateFromSpecified is true; reading sets
        /// the flag when the element is present.
        /// </summary>
        [System.Xml.Serialization.XmlElement(DataType = "date")]
        public System.DateTime DateFrom { get; set; }

        [System.Xml.Serialization.XmlIgnore]
        public bool DateFromSpecified { get; set; }

        public string LoginName { get; set; }
    }

    [System.Serializable]
    public class SuspendInformation : CALRAZO.Protocols.Solnonix_3_2.Schema.Common.EntityManagementWithVerification
    {
        /// <summary>
        /// DateFrom is optional through DateFromSpecified, written as a date without time.
        /// </summary>
        [System.Xml.Serialization.XmlElement(DataType = "date")]
        public System.DateTime DateFrom { get; set; }

        [System.Xml.Serialization.XmlIgnore]
        public bool DateFromSpecified { get; set; }

        /// <summary>
        /// DateTo has no Specified companion, so it is written on every serialization, as a date
        /// without time.
        /// </summary>
        [System.Xml.Serialization.XmlElement(DataType = "date")]
        public System.DateTime DateTo { get; set; }

        public string Comment { get; set; }
    }

    [System.Serializable]
    public class UpdateInformation
    {
        /// <summary>
        /// Both values match their DefaultValue attributes, so verifyResult and IDType are written
        /// only when changed from false and UserId.
        /// </summary>
        public UpdateInformation()
        {
            VerifyResult = false;
            IdType = CALRAZO.Protocols.Solnonix_3_2.Schema.Common.IdTypeEnum.UserId;
        }

        /// <summary>
        /// The element name is chosen from Item's runtime type, so a Case element carries an
        /// UpdateCase and a PaidObligationCase carries an UpdatePaidObligationCase.
        /// </summary>
        [System.Xml.Serialization.XmlElement("AlimonyObligationInformation", typeof(CALRAZO.Protocols.Solnonix_3_2.Schema.Common.AlimonyObligation))]
        [System.Xml.Serialization.XmlElement("Case", typeof(CALRAZO.Protocols.Solnonix_3_2.Schema.Common.UpdateCase))]
        [System.Xml.Serialization.XmlElement("ExecutiveObligationInformation", typeof(CALRAZO.Protocols.Solnonix_3_2.Schema.Common.ExecutiveObligation))]
        [System.Xml.Serialization.XmlElement("ObligationInformation", typeof(CALRAZO.Protocols.Solnonix_3_2.Schema.Common.Obligation))]
        [System.Xml.Serialization.XmlElement("PaidObligationCase", typeof(CALRAZO.Protocols.Solnonix_3_2.Schema.Common.UpdatePaidObligationCase))]
        [System.Xml.Serialization.XmlElement("PaidObligationInformation", typeof(CALRAZO.Protocols.Solnonix_3_2.Schema.Common.PaidObligation))]
        public object Item { get; set; }

        [System.ComponentModel.DefaultValueAttribute(false)]
        [System.Xml.Serialization.XmlAttribute("verifyResult")]
        public bool VerifyResult { get; set; }

        [System.Xml.Serialization.XmlAttribute("ID")]
        public string Id { get; set; }

        [System.ComponentModel.DefaultValueAttribute(CALRAZO.Protocols.Solnonix_3_2.Schema.Common.IdTypeEnum.UserId)]
        [System.Xml.Serialization.XmlAttribute("IDType")]
        public CALRAZO.Protocols.Solnonix_3_2.Schema.Common.IdTypeEnum IdType { get; set; }
    }
}
