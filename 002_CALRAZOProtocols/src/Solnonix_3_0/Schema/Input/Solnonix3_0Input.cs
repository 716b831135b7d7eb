/*
 * Request-side classes for the XML whose root element is Input, built on the shared types in the
 * Common namespace. SolnonixInput holds one of three order lists, chosen by Item's runtime type,
 * and each list repeats Order elements. Each order puts one operation in Item and sets a
 * choice-identifier property to the element name it should get. That property is needed because
 * several operations share a type or are typed as object, so the runtime type alone cannot pick
 * the name. Operations that add or change records reuse the Add and Update types from Common. The
 * verifyResult, removeReason and IDType attributes are left out whenever they hold their default
 * values.
 */
namespace CALRAZO.Protocols.Solnonix_3_0.Schema.Input
{
    [System.Serializable]
    public class AddInformation
    {
        /// <summary>
        /// The constructor sets VerifyResult to false, which matches the DefaultValue, so
        /// verifyResult is written only when it is true.
        /// </summary>
        public AddInformation()
        {
            this.VerifyResult = false;
        }

        /// <summary>
        /// The runtime type picks the element: an AddCase writes Case, and an
        /// AddObligationInformation writes ObligationInformation.
        /// </summary>
        [System.Xml.Serialization.XmlElement("Case", typeof(Common.AddCase))]
        [System.Xml.Serialization.XmlElement("ObligationInformation", typeof(AddObligationInformation))]
        public object Item { get; set; }

        [System.Xml.Serialization.XmlAttribute("verifyResult")]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool VerifyResult { get; set; }

        /// <summary>
        /// Both suspension dates are optional: each is written only when its Specified flag is set,
        /// and only the day part is written.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute(AttributeName = "suspendedFrom", DataType = "date")]
        public System.DateTime SuspendedFrom { get; set; }

        [System.Xml.Serialization.XmlIgnore]
        public bool SuspendedFromSpecified { get; set; }

        [System.Xml.Serialization.XmlAttribute(AttributeName = "suspendedTo", DataType = "date")]
        public System.DateTime SuspendedTo { get; set; }

        [System.Xml.Serialization.XmlIgnore]
        public bool SuspendedToSpecified { get; set; }

        /// <summary>
        /// SuspendedComment is written only when it is not null.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("suspendedComment")]
        public string SuspendedComment { get; set; }
    }

    [System.SerializableAttribute()]
    public class AddObligationInformation
    {
        /// <summary>
        /// Case names a case by ID and IDType, while Item carries the obligation to add.
        /// </summary>
        public AddObligationInformationTypeCase Case { get; set; }

        /// <summary>
        /// The three Add obligation types are distinct, so the runtime type alone picks
        /// AlimonyObligation, ExecutiveObligation or Obligation.
        /// </summary>
        [System.Xml.Serialization.XmlElement("AlimonyObligation", typeof(Common.AddAlimonyObligation))]
        [System.Xml.Serialization.XmlElement("ExecutiveObligation", typeof(Common.AddExecutiveObligation))]
        [System.Xml.Serialization.XmlElement("Obligation", typeof(Common.AddObligation))]
        public object Item { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    public class AddObligationInformationTypeCase
    {
        public AddObligationInformationTypeCase()
        {
            this.IdType = Common.IdTypeEnum.UserId;
        }

        [System.Xml.Serialization.XmlAttribute("ID")]
        public string Id { get; set; }

        [System.Xml.Serialization.XmlAttribute("IDType")]
        [System.ComponentModel.DefaultValueAttribute(Common.IdTypeEnum.UserId)]
        public Common.IdTypeEnum IdType { get; set; }
    }

    [System.SerializableAttribute()]
    public class ChangeMonitorConditionOwner
    {
        public Common.NonConsumerIdentityNumber Number { get; set; }

        public string LoginName { get; set; }
    }

    /// <summary>
    /// ChangeOwner inherits the ID, IDType and informationType attributes and adds a LoginName
    /// element.
    /// </summary>
    [System.SerializableAttribute()]
    public class ChangeOwner : Common.EntityManagement
    {
        public ChangeOwner()
        {
            // As elsewhere, false is the DefaultValue, so verifyResult appears only when it is
            // true.
            this.VerifyResult = false;
        }

        public string LoginName { get; set; }

        [System.Xml.Serialization.XmlAttribute("verifyResult")]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool VerifyResult { get; set; }
    }

    [System.SerializableAttribute()]
    public class GetDisclosureReport
    {
        public string Number { get; set; }
    }

    [System.SerializableAttribute()]
    public class GetDisclosureReports
    {
        /// <summary>
        /// These dates have no DataType, so they are written as full date-time values, unlike the
        /// date-only fields. Both have no Specified flag and are always written.
        /// </summary>
        public System.DateTime DateFrom { get; set; }

        public System.DateTime DateTo { get; set; }
    }

    [System.SerializableAttribute()]
    public class InformationManagementOrder : Common.OrderBase
    {
        /// <summary>
        /// ChangeOwner, NotifyDebtorOrder and EntityManagementWithVerification all derive from
        /// EntityManagement, and one choice is typed as object. Because of this,
        /// InformationManagementOrderType names the element rather than the runtime type, and its
        /// value must agree with the type of Item.
        /// </summary>
        [System.Xml.Serialization.XmlElement("AddInformation", typeof(AddInformation))]
        [System.Xml.Serialization.XmlElement("ChangeInformationOwner", typeof(ChangeOwner))]
        [System.Xml.Serialization.XmlElement("GetInformation", typeof(Common.EntityManagement))]
        [System.Xml.Serialization.XmlElement("GetInformationsVerificationEvents", typeof(object))]
        [System.Xml.Serialization.XmlElement("GetInformations", typeof(Common.GetInformations))]
        [System.Xml.Serialization.XmlElement("ProcessSnapshot", typeof(ProcessSnapshot))]
        [System.Xml.Serialization.XmlElement("RemoveInformation", typeof(RemoveInformation))]
        [System.Xml.Serialization.XmlElement("SendNotification", typeof(NotifyDebtorOrder))]
        [System.Xml.Serialization.XmlElement("SuspendInformation", typeof(SuspendInformation))]
        [System.Xml.Serialization.XmlElement("UnsuspendInformation", typeof(Common.EntityManagementWithVerification))]
        [System.Xml.Serialization.XmlElement("UpdateInformation", typeof(UpdateInformation))]
        [System.Xml.Serialization.XmlChoiceIdentifier("InformationManagementOrderType")]
        public object Item { get; set; }

        /// <summary>
        /// This property is set together with Item on every order and is not written to the XML
        /// itself.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public Common.InformationManagementOrderType InformationManagementOrderType { get; set; }
    }

    /// <summary>
    /// The XmlType name gives this list type its schema name, while the list itself appears as the
    /// InformationManagement element.
    /// </summary>
    [System.Xml.Serialization.XmlType(TypeName = "informationManagementOrdersType")]
    public class InformationManagementOrders
    {
        /// <summary>
        /// There is no wrapper: each entry becomes a sibling Order element.
        /// </summary>
        [System.Xml.Serialization.XmlElement("Order")]
        public InformationManagementOrder[] Order { get; set; }
    }

    [System.SerializableAttribute()]
    public class MonitorConditionManagement : Common.MonitorCondition
    {
        /// <summary>
        /// Unlike the other verifyResult attributes, this one has no DefaultValue, so it is written
        /// only when VerifyResultSpecified is true, whatever its value.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("verifyResult")]
        public bool VerifyResult { get; set; }

        [System.Xml.Serialization.XmlIgnore()]
        public bool VerifyResultSpecified { get; set; }
    }

    [System.SerializableAttribute()]
    public class MonitorManagementOrder : Common.OrderBase
    {
        /// <summary>
        /// AddMonitorCondition and UpdateMonitorCondition both take a MonitorConditionManagement,
        /// and CheckEvents takes any object, so MonitorManagementOrderType decides the element
        /// name.
        /// </summary>
        [System.Xml.Serialization.XmlElement("AddMonitorCondition", typeof(MonitorConditionManagement))]
        [System.Xml.Serialization.XmlElement("ChangeMonitorConditionOwner", typeof(ChangeMonitorConditionOwner))]
        [System.Xml.Serialization.XmlElement("CheckEvents", typeof(object))]
        [System.Xml.Serialization.XmlElement("GetMonitorConditions", typeof(Common.GetMonitorConditions))]
        [System.Xml.Serialization.XmlElement("RemoveMonitorCondition", typeof(RemoveMonitorCondition))]
        [System.Xml.Serialization.XmlElement("StopMonitorCondition", typeof(StopMonitorCondition))]
        [System.Xml.Serialization.XmlElement("UpdateMonitorCondition", typeof(MonitorConditionManagement))]
        [System.Xml.Serialization.XmlChoiceIdentifier("MonitorManagementOrderType")]
        public object Item { get; set; }

        [System.Xml.Serialization.XmlIgnore]
        public Common.MonitorManagementOrderType MonitorManagementOrderType { get; set; }
    }

    public class MonitorManagementOrders
    {
        [System.Xml.Serialization.XmlElement("Order")]
        public MonitorManagementOrder[] Order { get; set; }
    }

    /// <summary>
    /// The record is named by the inherited ID, IDType and informationType attributes, while Notify
    /// holds the notification details.
    /// </summary>
    [System.SerializableAttribute()]
    public class NotifyDebtorOrder : Common.EntityManagement
    {
        public Common.NotifyDebtor Notify { get; set; }
    }

    [System.SerializableAttribute()]
    public class ProcessSnapshot
    {
        /// <summary>
        /// Each snapshot entry is written as a sibling Case element, with no wrapper.
        /// </summary>
        [System.Xml.Serialization.XmlElement("Case")]
        public ProcessSnapshotCase[] Case { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    public class ProcessSnapshotCase : Common.UpdateCase
    {
        /// <summary>
        /// Notify is written after all of UpdateCase's elements, because derived members follow
        /// base members.
        /// </summary>
        public Common.NotifyDebtor Notify { get; set; }
    }

    [System.SerializableAttribute()]
    public class RemoveInformation : Common.EntityManagementWithVerification
    {
        public RemoveInformation()
        {
            // Paid matches the DefaultValue, so removeReason is written only for any other reason.
            // verifyResult comes from the base class.
            this.RemoveReason = Common.RemoveReasonEnum.Paid;
        }

        [System.Xml.Serialization.XmlAttribute("removeReason")]
        [System.ComponentModel.DefaultValueAttribute(Common.RemoveReasonEnum.Paid)]
        public Common.RemoveReasonEnum RemoveReason { get; set; }
    }

    [System.SerializableAttribute()]
    public class RemoveMonitorCondition
    {
        public Common.NonConsumerIdentityNumber Number { get; set; }

        /// <summary>
        /// DateFrom has no DataType, so it keeps its time part, and it has no Specified flag, so it
        /// is always written.
        /// </summary>
        public System.DateTime DateFrom { get; set; }
    }

    [System.SerializableAttribute()]
    public class SearchManagementOrder : Common.OrderBase
    {
        /// <summary>
        /// SearchMe and SearchRegistry are both typed as object, so SearchManagementOrderType must
        /// name the element.
        /// </summary>
        [System.Xml.Serialization.XmlElement("GetDisclosureReport", typeof(GetDisclosureReport))]
        [System.Xml.Serialization.XmlElement("GetDisclosureReports", typeof(GetDisclosureReports))]
        [System.Xml.Serialization.XmlElement("SearchConsumer", typeof(Common.SearchConsumer))]
        [System.Xml.Serialization.XmlElement("SearchDocument", typeof(Common.SearchDocument))]
        [System.Xml.Serialization.XmlElement("SearchMe", typeof(object))]
        [System.Xml.Serialization.XmlElement("SearchNonConsumer", typeof(Common.SearchNonConsumer))]
        [System.Xml.Serialization.XmlElement("SearchRegistry", typeof(object))]
        [System.Xml.Serialization.XmlChoiceIdentifier("SearchManagementOrderType")]
        public object Item { get; set; }

        [System.Xml.Serialization.XmlIgnore]
        public Common.SearchManagementOrderType SearchManagementOrderType { get; set; }
    }

    public class SearchManagementOrders
    {
        [System.Xml.Serialization.XmlElement("Order")]
        public SearchManagementOrder[] Order { get; set; }
    }

    [System.SerializableAttribute()]
    public class StopMonitorCondition
    {
        public Common.NonConsumerIdentityNumber Number { get; set; }
    }

    [System.SerializableAttribute()]
    public class SuspendInformation : Common.EntityManagementWithVerification
    {
        /// <summary>
        /// DateFrom is written only when DateFromSpecified is true, while DateTo has no flag and is
        /// always written. Both carry only the day.
        /// </summary>
        [System.Xml.Serialization.XmlElement(DataType = "date")]
        public System.DateTime DateFrom { get; set; }

        [System.Xml.Serialization.XmlIgnore]
        public bool DateFromSpecified { get; set; }

        [System.Xml.Serialization.XmlElement(DataType = "date")]
        public System.DateTime DateTo { get; set; }

        public string Comment { get; set; }
    }

    [System.SerializableAttribute()]
    public class UpdateInformation
    {
        public UpdateInformation()
        {
            this.VerifyResult = false;
        }

        /// <summary>
        /// The four types are distinct, so the runtime type picks the name. For example, an
        /// UpdateObligation writes ObligationInformation and an UpdateCase writes Case.
        /// </summary>
        [System.Xml.Serialization.XmlElement("AlimonyObligationInformation", typeof(Common.UpdateAlimonyObligation))]
        [System.Xml.Serialization.XmlElement("Case", typeof(Common.UpdateCase))]
        [System.Xml.Serialization.XmlElement("ExecutiveObligationInformation", typeof(Common.UpdateExecutiveObligation))]
        [System.Xml.Serialization.XmlElement("ObligationInformation", typeof(Common.UpdateObligation))]
        public object Item { get; set; }

        [System.Xml.Serialization.XmlAttribute("verifyResult")]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool VerifyResult { get; set; }
    }

    /// <summary>
    /// This is the XML root: an Input element in no namespace.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    [System.Xml.Serialization.XmlRoot(ElementName = "Input", Namespace = "", IsNullable = false)]
    public class SolnonixInput
    {
        public SolnonixInput()
        {
            // Version has no DefaultValue, so the version attribute is always written, as 3.0
            // unless a caller changes it.
            this.Version = "3.0";
        }

        [System.Xml.Serialization.XmlElement("InformationManagement", typeof(InformationManagementOrders))]
        [System.Xml.Serialization.XmlElement("MonitorConditionManagement", typeof(MonitorManagementOrders))]
        [System.Xml.Serialization.XmlElement("SearchManagement", typeof(SearchManagementOrders))]
        public object Item { get; set; }

        [System.Xml.Serialization.XmlAttribute("version")]
        public string Version { get; set; }

        /// <summary>
        /// generator and fileName are each left out when null.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("generator")]
        public string Generator { get; set; }

        [System.Xml.Serialization.XmlAttribute("fileName")]
        public string FileName { get; set; }

        /// <summary>
        /// TimeStamp is a full date-time, written only when TimeStampSpecified is true.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("timeStamp")]
        public System.DateTime TimeStamp { get; set; }

        [System.Xml.Serialization.XmlIgnore]
        public bool TimeStampSpecified { get; set; }
    }
}
