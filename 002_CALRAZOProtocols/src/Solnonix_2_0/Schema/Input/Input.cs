/*
 * Maps the protocol's input document onto classes for XmlSerializer. The root holds a header and
 * three order lists, and each order wraps one concrete order object. For service and search
 * orders, the object's runtime class decides the element name on write; for management orders, the
 * ItemElementName choice decides it. On read, the element name decides the class. Every concrete
 * order derives from OrderBaseType, so each carries an OrderID next to its own fields. Optional
 * value fields come in pairs with an XmlIgnore'd xxxSpecified bool, which XmlSerializer checks
 * before writing and sets on read. Dates use xs:date, so only the day is kept.
 */
namespace CALRAZO.Protocols.Solnonix_2_0.Schema.Input {
    
    
    /// <summary>
    /// Root element named Input in no namespace. Each order list is wrapped in its own element, and
    /// a null list leaves out its wrapper. The lists start empty, so a section that the document
    /// leaves out reads as no orders, as the protocol's callers assume.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class Input {
        /// <summary>
        /// Header is a single element of the shared header type and is left out on write when null.
        /// </summary>
        public Schema.Common.HeaderType Header;
        
        /// <summary>
        /// Because ServiceOrders starts as an empty array rather than null, writing an Input with
        /// no service orders still emits an empty ServiceOrders wrapper. Each array entry becomes
        /// one ServiceOrder element, in array order.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("ServiceOrder", IsNullable=false)]
        public ServiceOrderType[] ServiceOrders = new ServiceOrderType[0];
        
        /// <summary>
        /// Each entry becomes one ManagementOrder element, in array order. The element name inside
        /// it, not a field, tells the order kind on read.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("ManagementOrder", IsNullable=false)]
        public ManagementOrderType[] ManagementOrders = new ManagementOrderType[0];
        
        /// <summary>
        /// Search orders follow the same wrapper rule as the two lists above. Each SearchOrder
        /// holds one of five search kinds.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("SearchOrder", IsNullable=false)]
        public SearchOrderType[] SearchOrders = new SearchOrderType[0];
    }
    
    
    /// <summary>
    /// Base of every concrete order. XmlSerializer writes base-class fields before derived ones, so
    /// OrderID is the first child of every order element, and a null OrderID is left out. The three
    /// management kinds mapped straight to this class carry nothing but OrderID.
    /// </summary>
    public class OrderBaseType {
        public string OrderID;
    }
    
    
    /// <summary>
    /// One service order. Each order kind has its own type, so the runtime type of Item picks the
    /// element name.
    /// </summary>
    public class ServiceOrderType {
        /// <summary>
        /// On read, the element name picks the class to create; for example, a SuspendCase element
        /// yields a SuspendCaseType. The three Suspend and three Unsuspend classes share their base
        /// fields but stay separate classes, so each keeps its own element name. The same holds for
        /// the Add and Update monitor-condition classes.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("UnsuspendCaseObligation", typeof(UnsuspendCaseObligationType))]
        [System.Xml.Serialization.XmlElementAttribute("AddMonitorCondition", typeof(AddMonitorConditionType))]
        [System.Xml.Serialization.XmlElementAttribute("RemoveMonitorCondition", typeof(RemoveMonitorConditionType))]
        [System.Xml.Serialization.XmlElementAttribute("SuspendCaseObligation", typeof(SuspendCaseObligationType))]
        [System.Xml.Serialization.XmlElementAttribute("StopMonitorCondition", typeof(StopMonitorConditionType))]
        [System.Xml.Serialization.XmlElementAttribute("UnsuspendCase", typeof(UnsuspendCaseType))]
        [System.Xml.Serialization.XmlElementAttribute("UnsuspendInformation", typeof(UnsuspendInformationType))]
        [System.Xml.Serialization.XmlElementAttribute("AddCase", typeof(AddCaseType))]
        [System.Xml.Serialization.XmlElementAttribute("AddInformation", typeof(AddInformationType))]
        [System.Xml.Serialization.XmlElementAttribute("RemoveInformation", typeof(RemoveInformationType))]
        [System.Xml.Serialization.XmlElementAttribute("UpdateInformation", typeof(UpdateInformationType))]
        [System.Xml.Serialization.XmlElementAttribute("RemoveCase", typeof(RemoveCaseType))]
        [System.Xml.Serialization.XmlElementAttribute("SuspendCase", typeof(SuspendCaseType))]
        [System.Xml.Serialization.XmlElementAttribute("UpdateCase", typeof(UpdateCaseType))]
        [System.Xml.Serialization.XmlElementAttribute("SuspendInformation", typeof(SuspendInformationType))]
        [System.Xml.Serialization.XmlElementAttribute("UpdateMonitorCondition", typeof(UpdateMonitorConditionType))]
        public OrderBaseType Item;
    }
    
    
    /// <summary>
    /// One management order. Several names share OrderBaseType, so ItemElementName must be set to
    /// pick the element name on write.
    /// </summary>
    public class ManagementOrderType {
        /// <summary>
        /// On read, the serializer fills ItemElementName from the element it finds.
        /// GetMonitorConditions, GetCaseValidationEvents and GetInformationValidationEvents all
        /// arrive as a plain OrderBaseType, so they are told apart only by that field. On write,
        /// the chosen name must be one whose declared class fits Item; for example, GetCases goes
        /// with a GetCasesType.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("GetMonitorConditions", typeof(OrderBaseType))]
        [System.Xml.Serialization.XmlElementAttribute("GetDisclosureReports", typeof(GetDisclosureReportsType))]
        [System.Xml.Serialization.XmlElementAttribute("ChangeCaseOwner", typeof(ChangeCaseOwnerType))]
        [System.Xml.Serialization.XmlElementAttribute("ChangeInformationOwner", typeof(ChangeInformationOwnerType))]
        [System.Xml.Serialization.XmlElementAttribute("GetInformations", typeof(GetInformationsType))]
        [System.Xml.Serialization.XmlElementAttribute("GetDisclosureReport", typeof(GetDisclosureReportType))]
        [System.Xml.Serialization.XmlElementAttribute("GetCaseValidationEvents", typeof(OrderBaseType))]
        [System.Xml.Serialization.XmlElementAttribute("GetInformationValidationEvents", typeof(OrderBaseType))]
        [System.Xml.Serialization.XmlElementAttribute("GetCases", typeof(GetCasesType))]
        [System.Xml.Serialization.XmlChoiceIdentifier("ItemElementName")]
        public OrderBaseType Item;
        
        /// <summary>
        /// XmlIgnore keeps the choice field itself out of the XML; the serializer only uses it to
        /// pick or report the element name.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Schema.Common.ManagementOrderItemChoiceType ItemElementName;
    }
    
    
    /// <summary>
    /// The runtime class of Item picks one of five element names. SearchMe and SearchRegistry carry
    /// only the inherited OrderID.
    /// </summary>
    public class SearchOrderType {
        [System.Xml.Serialization.XmlElementAttribute("SearchMe", typeof(SearchMeType))]
        [System.Xml.Serialization.XmlElementAttribute("SearchRegistry", typeof(SearchRegistryType))]
        [System.Xml.Serialization.XmlElementAttribute("SearchConsumer", typeof(SearchConsumerType))]
        [System.Xml.Serialization.XmlElementAttribute("SearchDocument", typeof(SearchDocumentType))]
        [System.Xml.Serialization.XmlElementAttribute("SearchLegalPerson", typeof(SearchLegalPersonType))]
        public OrderBaseType Item;
    }
    
    
    /// <summary>
    /// Case holds the case data. NotifyDebtor lists addresses, e-mails and SMS entries. Either one
    /// is left out when null.
    /// </summary>
    public class AddCaseType : OrderBaseType {
        public CaseInType Case;
        public AddInformationTypeNotifyDebtor NotifyDebtor;
    }
    
    
    /// <summary>
    /// Same fields as AddCaseType, but a separate class, so it is written and read under the
    /// UpdateCase name.
    /// </summary>
    public class UpdateCaseType : OrderBaseType {
        public CaseInType Case;
        public AddInformationTypeNotifyDebtor NotifyDebtor;
    }
    
    
    /// <summary>
    /// Names the case by ID and IDProperty instead of carrying its data. Each string is left out
    /// when null.
    /// </summary>
    public class RemoveCaseType : OrderBaseType {
        public string ID;
        public string IDProperty;
        public AddInformationTypeNotifyDebtor NotifyDebtor;
    }
    
    
    /// <summary>
    /// Blocked has a DefaultValue of false, so false is never written and an absent Blocked reads
    /// back as false. CaseObligations is wrapped in a CaseObligations element with one
    /// CaseObligation child per entry. Properties likewise uses a Properties wrapper with Property
    /// children.
    /// </summary>
    public class CaseInType {
        public string ID;
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool Blocked;
        public Schema.Common.DebtorType Debtor;
        [System.Xml.Serialization.XmlArrayItemAttribute("CaseObligation", IsNullable=false)]
        public Schema.Common.CaseObligationsTypeCaseObligation[] CaseObligations;
        [System.Xml.Serialization.XmlArrayItemAttribute("Property", IsNullable=false)]
        public Schema.Common.PropertiesTypeProperty[] Properties;
    }
    
    
    /// <summary>
    /// Item must be a PaidObligationInformationType or a DocumentInformationType. Its class picks
    /// the element name on write, and on read the element name picks the class, so callers test
    /// Item's type to learn which kind arrived.
    /// </summary>
    public class AddInformationType : OrderBaseType {
        [System.Xml.Serialization.XmlElementAttribute("PaidObligationInformation", typeof(Schema.Common.PaidObligationInformationType))]
        [System.Xml.Serialization.XmlElementAttribute("DocumentInformation", typeof(Schema.Common.DocumentInformationType))]
        public object Item;
        public AddInformationTypeNotifyDebtor NotifyDebtor;
    }
    
    
    /// <summary>
    /// Same shape as AddInformationType, kept as its own class so it maps to the UpdateInformation
    /// name.
    /// </summary>
    public class UpdateInformationType : OrderBaseType {
        [System.Xml.Serialization.XmlElementAttribute("PaidObligationInformation", typeof(Schema.Common.PaidObligationInformationType))]
        [System.Xml.Serialization.XmlElementAttribute("DocumentInformation", typeof(Schema.Common.DocumentInformationType))]
        public object Item;
        public AddInformationTypeNotifyDebtor NotifyDebtor;
    }
    
    
    /// <summary>
    /// Names the information item by ID and IDProperty; null strings are left out.
    /// </summary>
    public class RemoveInformationType : OrderBaseType {
        public string ID;
        public string IDProperty;
        public AddInformationTypeNotifyDebtor NotifyDebtor;
    }
    
    
    /// <summary>
    /// XmlElement on an array, rather than XmlArrayItem, means no wrapper: each entry is its own
    /// repeated element directly inside NotifyDebtor. For example, two e-mails give two Email
    /// elements. The case, information, suspend and unsuspend orders all reuse this class.
    /// </summary>
    public class AddInformationTypeNotifyDebtor {
        [System.Xml.Serialization.XmlElementAttribute("Address")]
        public Schema.Common.AddressType[] Address;
        [System.Xml.Serialization.XmlElementAttribute("AddressRegistered")]
        public Schema.Common.AddressType[] AddressRegistered;
        [System.Xml.Serialization.XmlElementAttribute("Email")]
        public string[] Email;
        [System.Xml.Serialization.XmlElementAttribute("Sms")]
        public string[] Sms;
    }
    
    
    /// <summary>
    /// Shared fields of the three suspend orders. DateFrom has no Specified flag, so it is always
    /// written, as 0001-01-01 if never set. DateTo goes out only when DateToSpecified is true, and
    /// on read that flag shows whether an end date was given.
    /// </summary>
    public class SuspendType : OrderBaseType {
        public string ID;
        public string IDProperty;
        public string Comment;
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DateFrom;
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DateTo;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DateToSpecified;
        public AddInformationTypeNotifyDebtor NotifyDebtor;
    }
    
    
    public class SuspendCaseType : SuspendType {
    }
    
    
    public class SuspendInformationType : SuspendType {
    }
    
    
    public class SuspendCaseObligationType : SuspendType {
    }
    
    
    /// <summary>
    /// Shared fields of the three unsuspend orders. Unlike SuspendType, it has no dates.
    /// </summary>
    public class UnsuspendType : OrderBaseType {
        public string ID;
        public string IDProperty;
        public string Comment;
        public AddInformationTypeNotifyDebtor NotifyDebtor;
    }
    
    
    public class UnsuspendCaseType : UnsuspendType {
    }
    
    
    public class UnsuspendInformationType : UnsuspendType {
    }
    
    
    public class UnsuspendCaseObligationType : UnsuspendType {
    }
    
    
    /// <summary>
    /// MailTo and InfoCanalTo carry a DefaultValue of mnNoOne, so that value is never written. An
    /// absent element leaves the field at the enum's zero value.
    /// </summary>
    public class AddMonitorConditionType : OrderBaseType {
        public string Nip;
        /// <summary>
        /// DateFrom is always written. DateTo is written only when DateToSpecified is true.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DateFrom;
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DateTo;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DateToSpecified;
        [System.ComponentModel.DefaultValueAttribute(Schema.Common.MonitorNotificationType.mnNoOne)]
        public Schema.Common.MonitorNotificationType MailTo;
        [System.ComponentModel.DefaultValueAttribute(Schema.Common.MonitorNotificationType.mnNoOne)]
        public Schema.Common.MonitorNotificationType InfoCanalTo;
        public string Description;
    }
    
    
    /// <summary>
    /// Same fields and rules as AddMonitorConditionType, kept as a separate class for its own
    /// element name.
    /// </summary>
    public class UpdateMonitorConditionType : OrderBaseType {
        public string Nip;
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DateFrom;
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DateTo;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DateToSpecified;
        [System.ComponentModel.DefaultValueAttribute(Schema.Common.MonitorNotificationType.mnNoOne)]
        public Schema.Common.MonitorNotificationType MailTo;
        [System.ComponentModel.DefaultValueAttribute(Schema.Common.MonitorNotificationType.mnNoOne)]
        public Schema.Common.MonitorNotificationType InfoCanalTo;
        public string Description;
    }
    
    
    /// <summary>
    /// Names a condition by Nip and a DateFrom. DateFrom has no flag, so it is always written.
    /// </summary>
    public class RemoveMonitorConditionType : OrderBaseType {
        public string Nip;
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DateFrom;
    }
    
    
    /// <summary>
    /// Carries only Nip besides OrderID.
    /// </summary>
    public class StopMonitorConditionType : OrderBaseType {
        public string Nip;
    }
    
    
    /// <summary>
    /// This empty subclass, and the one below, let the ManagementOrder choice map ChangeCaseOwner
    /// and ChangeInformationOwner to distinct classes.
    /// </summary>
    public class ChangeCaseOwnerType : ChangeOwnerType {
    }
    
    
    public class ChangeInformationOwnerType : ChangeOwnerType {
    }
    
    
    /// <summary>
    /// The target is named by ID and IDProperty, and LoginName is the new owner's login. All three
    /// are strings and are left out when null.
    /// </summary>
    public class ChangeOwnerType : OrderBaseType {
        public string ID;
        public string IDProperty;
        public string LoginName;
    }
    
    
    /// <summary>
    /// FilterCriteria is one nested element and is left out when null.
    /// </summary>
    public class GetCasesType : OrderBaseType {
        public CaseFilterType FilterCriteria;
    }
    
    
    /// <summary>
    /// Neither date has a Specified flag, so both are always written; an unset one goes out as
    /// 0001-01-01.
    /// </summary>
    public class GetDisclosureReportsType : OrderBaseType {
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DateFrom;
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DateTo;
    }
    
    
    public class GetDisclosureReportType : OrderBaseType {
        public string ID;
    }
    
    
    public class GetInformationsType : OrderBaseType {
        public InformationFilterType FilterCriteria;
    }
    
    
    /// <summary>
    /// Each value-typed criterion is paired with an XmlIgnore'd Specified flag and goes out only
    /// when that flag is true. For example, setting DebtFrom = 100 while DebtFromSpecified stays
    /// false writes no DebtFrom element. String criteria are sent whenever they are not null.
    /// </summary>
    public class CaseFilterType {
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime InsertedFrom;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool InsertedFromSpecified;
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime InsertedTo;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool InsertedToSpecified;
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime ModifiedFrom;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ModifiedFromSpecified;
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime ModifiedTo;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ModifiedToSpecified;
        public string LoginName;
        /// <summary>
        /// DebtorType is a raw int here, and this class places no limits on its value.
        /// </summary>
        public int DebtorType;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DebtorTypeSpecified;
        public string DebtorCompany;
        public string DebtorFirstName;
        public string DebtorSecondName;
        public string DebtorSurname;
        public string DebtorNIP;
        public string DebtorPesel;
        public string DebtorRegon;
        public decimal DebtFrom;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DebtFromSpecified;
        public decimal DebtTo;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DebtToSpecified;
        public string DebtCurrency;
        public decimal ArrearsFrom;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ArrearsFromSpecified;
        public decimal ArrearsTo;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ArrearsToSpecified;
        public string ArrearsCurrency;
        /// <summary>
        /// With its flag, Suspended has three states: absent, true or false. SentCall and
        /// Reservation work the same way.
        /// </summary>
        public bool Suspended;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SuspendedSpecified;
        public string ObligationType;
        public string RahlNumber;
        public string CustomNumber;
        public bool SentCall;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SentCallSpecified;
        public bool Reservation;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ReservationSpecified;
        public string OrderBy;
    }
    
    
    /// <summary>
    /// Follows the same Specified rule as CaseFilterType. GetFabricatedDocument, GetPaidObligation
    /// and Suspended each have three states through their flags.
    /// </summary>
    public class InformationFilterType {
        public bool GetFabricatedDocument;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GetFabricatedDocumentSpecified;
        public bool GetPaidObligation;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GetPaidObligationSpecified;
        public bool Suspended;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SuspendedSpecified;
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime InsertedFrom;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool InsertedFromSpecified;
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime InsertedTo;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool InsertedToSpecified;
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime ModifiedFrom;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ModifiedFromSpecified;
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime ModifiedTo;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ModifiedToSpecified;
        public string LoginName;
        public int DebtorType;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DebtorTypeSpecified;
        public string DebtorCompany;
        public string DebtorFirstName;
        public string DebtorSecondName;
        public string DebtorSurname;
        public string DebtorNIP;
        public string DebtorPesel;
        public string DebtorRegon;
        public string DocumentName;
        public string DocumentSeries;
        public string DocumentNumber;
        public string DocumentFirstName;
        public string DocumentSecondName;
        public string DocumentSurname;
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DocumentDateFrom;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DocumentDateFromSpecified;
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DocumentDateTo;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DocumentDateToSpecified;
        public string ObligationTitle;
        public decimal DebtFrom;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DebtFromSpecified;
        public decimal DebtTo;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DebtToSpecified;
        public string DebtCurrency;
        public decimal ArrearsFrom;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ArrearsFromSpecified;
        public decimal ArrearsTo;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ArrearsToSpecified;
        public string ArrearsCurrency;
        /// <summary>
        /// PaidDebt and PaidDelayedDebt each give an optional amount range with its own currency
        /// string, like Debt and Arrears above.
        /// </summary>
        public decimal PaidDebtFrom;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PaidDebtFromSpecified;
        public decimal PaidDebtTo;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PaidDebtToSpecified;
        public string PaidDebtCurrency;
        public decimal PaidDelayedDebtFrom;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PaidDelayedDebtFromSpecified;
        public decimal PaidDelayedDebtTo;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PaidDelayedDebtToSpecified;
        public string PaidDelayedDebtCurrency;
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime PaymentDateFrom;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PaymentDateFromSpecified;
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime PaymentDateTo;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PaymentDateToSpecified;
        public string ObligationType;
        public bool Reservation;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ReservationSpecified;
        public string RahlNumber;
        public string CustomNumber;
        public string OrderBy;
    }
    
    
    /// <summary>
    /// AuthorizationDate has no flag and is always written. ActAuthorizationDate goes out only when
    /// ActAuthorizationDateSpecified is true.
    /// </summary>
    public class SearchConsumerType : OrderBaseType {
        public string Pesel;
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime AuthorizationDate;
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime ActAuthorizationDate;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ActAuthorizationDateSpecified;
    }
    
    
    /// <summary>
    /// Both names are plain strings and are left out when null.
    /// </summary>
    public class SearchDocumentType : OrderBaseType {
        public string FirstName;
        public string Surname;
    }
    
    
    /// <summary>
    /// ActAuthorizationDate is optional through its Specified flag; Nip is left out when null.
    /// </summary>
    public class SearchLegalPersonType : OrderBaseType {
        public string Nip;
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime ActAuthorizationDate;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ActAuthorizationDateSpecified;
    }
    
    
    /// <summary>
    /// Carries only OrderID. This class, and SearchRegistryType, exist so the search choice maps
    /// each name to its own class.
    /// </summary>
    public class SearchMeType : OrderBaseType {
    }
    
    
    public class SearchRegistryType : OrderBaseType {
    }
}
