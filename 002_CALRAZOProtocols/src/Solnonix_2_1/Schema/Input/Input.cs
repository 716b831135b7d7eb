/*
 * Defines the XmlSerializer object model of an Input request: a root holding a header and three
 * arrays of order wrappers. Each wrapper holds one Item typed as OrderBaseType. The Item's element
 * name comes from its runtime type or, where several names share one type, from an ItemElementName
 * choice field. Optional value-type members follow the serializer's XSpecified convention, and
 * members marked DefaultValue are left out when they hold that value. AddMonitorConditionType
 * instead writes and reads its own XML through IXmlSerializable.
 */
namespace CALRAZO.Protocols.Solnonix_2_1.Schema.Input {
    
    public class AddCaseObligationType : ServiceOrderBaseType {
        
        public Schema.Common.CaseIdType Case;
        
        /// <summary>
        /// Item holds one obligation, and its runtime type picks which of these four element names
        /// is written. Reading reverses this: the element name decides which type is created. A
        /// null Item writes no obligation element, and an object of any other type cannot be
        /// serialized.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("CaseAlimonyObligation", typeof(Schema.Common.CaseObligationsTypeAlimonyObligation))]
        [System.Xml.Serialization.XmlElementAttribute("CaseExecutiveObligation", typeof(Schema.Common.CaseObligationsTypeExecutiveObligation))]
        [System.Xml.Serialization.XmlElementAttribute("CaseObligation", typeof(Schema.Common.CaseObligationsTypeCaseObligation))]
        [System.Xml.Serialization.XmlElementAttribute("SubstituteCareCaseObligation", typeof(Schema.Common.CaseObligationsTypeSubstituteCareObligation))]
        public object Item;
    }
    
    
    public class AddCaseType : ServiceOrderBaseType {
        
        public Schema.Common.CaseInType Case;
        
        public AddInformationTypeNotifyDebtor NotifyDebtor;
        
        /// <summary>
        /// ShowProvider starts true and, with DefaultValue(true), is written only when it is false.
        /// On reading, an absent element leaves the initializer's true in place, so only an
        /// explicit false changes it.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool ShowProvider = true;
    }
    
    
    public class AddInformationType : ServiceOrderBaseType {
        
        /// <summary>
        /// The runtime type of Item, either PaidObligationInformationType or
        /// DocumentInformationType, picks the element name.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("PaidObligationInformation", typeof(Schema.Common.PaidObligationInformationType))]
        [System.Xml.Serialization.XmlElementAttribute("DocumentInformation", typeof(Schema.Common.DocumentInformationType))]
        public object Item;
        
        public AddInformationTypeNotifyDebtor NotifyDebtor;
    }
    
    
    /// <summary>
    /// The arrays marked with plain XmlElement are written as repeated sibling elements with no
    /// wrapper: two addresses give two Address elements directly under this element.
    /// CustomProperties is wrapped instead: one CustomProperties element holds a Property element
    /// per entry. A null array writes nothing.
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
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Property", IsNullable=false)]
        public Schema.Common.PropertiesTypeProperty[] CustomProperties;
    }
    
    
    /// <summary>
    /// Because this type implements IXmlSerializable, the serializer calls ReadXml and WriteXml and
    /// ignores the XML attributes on its fields. The element name around it still comes from
    /// ServiceOrderType.
    /// </summary>
    public class AddMonitorConditionType : OrderBaseType, System.Xml.Serialization.IXmlSerializable {
        /// <summary>
        /// Serves both as the value for empty MailTo or InfoCanalTo text on reading and as the
        /// value WriteXml leaves out.
        /// </summary>
        private const Schema.Common.MonitorNotificationType DefaultMonitorNotificationType = Schema.Common.MonitorNotificationType.mnNoOne;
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
        
        /// <summary>
        /// The serializer does not use this schema to read or write the type; returning null is the
        /// usual IXmlSerializable answer.
        /// </summary>
        public System.Xml.Schema.XmlSchema GetSchema() {
            return null;
        }
        
        public void ReadXml(System.Xml.XmlReader reader) {
            // ReadOuterXml consumes this whole element from the serializer's reader, end tag
            // included, which ReadXml must do before returning. The copied text is then scanned on
            // a second reader.
            using (var stringReader = new System.IO.StringReader(reader.ReadOuterXml())) {
                var r = System.Xml.XmlReader.Create(stringReader);
                // Children are matched by name in any order, and unknown elements and the wrapper
                // element itself fall through every branch. A child that never appears leaves its
                // field as constructed: a missing DateFrom stays default(DateTime), and a missing
                // MailTo keeps the enum's zero value.
                while (r.Read()) {
                    if (r.Name == "OrderID") {
                        this.OrderID = r.ReadString();
                    } else if (r.Name == "Nip") {
                        this.Nip = r.ReadString();
                    } else if (r.Name == "DateFrom") {
                        // DateTime.Parse throws FormatException on text it cannot parse, and that
                        // exception leaves ReadXml.
                        this.DateFrom = System.DateTime.Parse(r.ReadString());
                    } else if (r.Name == "DateTo") {
                        // TryParse fills DateTo and its result sets DateToSpecified in one step.
                        // Empty or unparsable text therefore gives DateToSpecified false and
                        // DateTo default(DateTime), so WriteXml will leave DateTo out.
                        this.DateToSpecified = System.DateTime.TryParse(r.ReadString(), out this.DateTo);
                    } else if (r.Name == "Description") {
                        this.Description = r.ReadString();
                    } else if (r.Name == "MailTo") {
                        // Trim strips whitespace around the name so padded text still parses.
                        // Whitespace-only text becomes empty and maps to mnNoOne.
                        this.MailTo = GetMonitorNotificationType(r.ReadString().Trim());
                    } else if (r.Name == "InfoCanalTo") {
                        this.InfoCanalTo = GetMonitorNotificationType(r.ReadString().Trim());
                    }
                }
            }
        }
        
        /// <summary>
        /// Writes only the child elements: the serializer has already opened the wrapper element
        /// and closes it afterwards. The order here is OrderID, Nip, Description, DateFrom and then
        /// the optional elements, and ReadXml accepts any order.
        /// </summary>
        public void WriteXml(System.Xml.XmlWriter writer) {
            writer.WriteElementString("OrderID", this.OrderID);
            writer.WriteElementString("Nip", this.Nip);
            writer.WriteElementString("Description", this.Description);
            // DateFrom is always written, and the yyyy-MM-dd pattern drops the time part. An unset
            // DateFrom goes out as the date of DateTime.MinValue.
            writer.WriteElementString("DateFrom", this.DateFrom.ToString("yyyy-MM-dd"));
            // DateTo goes out only when DateToSpecified is true, which ReadXml sets from a
            // successful parse.
            if (this.DateToSpecified) {
                writer.WriteElementString("DateTo", this.DateTo.ToString("yyyy-MM-dd"));
            }
            // mnNoOne is not written, and ToString writes any other value by member name, which
            // Enum.Parse reads back. On reading, an empty element maps to mnNoOne, while an absent
            // one leaves the field untouched.
            if (this.MailTo != DefaultMonitorNotificationType) {
                writer.WriteElementString("MailTo", this.MailTo.ToString());
            }
            if (this.InfoCanalTo != DefaultMonitorNotificationType) {
                writer.WriteElementString("InfoCanalTo", this.InfoCanalTo.ToString());
            }
        }
        
        /// <summary>
        /// Null or empty text gives mnNoOne. Otherwise Enum.Parse matches member names
        /// case-sensitively and also accepts numeric text; any other text, for example "mnnoone",
        /// throws ArgumentException.
        /// </summary>
        private Schema.Common.MonitorNotificationType GetMonitorNotificationType(string value) {
            if (string.IsNullOrEmpty(value)) {
                return DefaultMonitorNotificationType;
            }
            return (Schema.Common.MonitorNotificationType)System.Enum.Parse(typeof(Schema.Common.MonitorNotificationType), value);
        }
    }
    
    
    /// <summary>
    /// Filter criteria carried by GetCasesType.FilterCriteria. Each value-type criterion has an
    /// XmlIgnore'd XSpecified partner. The serializer writes the element only when that flag is
    /// true and sets the flag when it reads the element. An unflagged criterion is therefore absent
    /// from the XML rather than sent as 0, false or DateTime.MinValue. String criteria need no
    /// flag, as a null string is left out.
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
        /// <summary>
        /// The From and To ends of Debt and Arrears are flagged separately, so either end can be
        /// omitted. Setting only DebtFromSpecified sends DebtFrom and no DebtTo. The currency
        /// travels as its own optional string.
        /// </summary>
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
        /// With SuspendedSpecified false the element is absent, which is distinct from sending
        /// false; the same holds for SentCall and Reservation.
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
    /// PaymentDate and CallSent have no Specified flag, so they are always written as xs:date, even
    /// when unset. The two suspension dates go out only when their flags are set. Unsuspended is an
    /// object with no flag, and a null value is left out.
    /// </summary>
    public class CaseObligationType {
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
        public Schema.Common.MoneyType Debt;
        public Schema.Common.MoneyType Arrears;
        [System.Xml.Serialization.XmlArrayItemAttribute("Property", IsNullable=false)]
        public Schema.Common.PropertiesTypeProperty[] Properties;
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime SuspendedTo;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SuspendedToSpecified;
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime SuspendedFrom;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SuspendedFromSpecified;
        public object Unsuspended;
    }
    
    
    public class ChangeCaseOwnerType : ChangeOwnerType {
    }
    
    
    public class ChangeInformationOwnerType : ChangeOwnerType {
    }
    
    /// <summary>
    /// XmlInclude lets a ChangeOwnerType-typed member hold either subclass. The subclasses add no
    /// fields, so only their element names in ManagementOrderType tell them apart.
    /// </summary>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ChangeCaseOwnerType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ChangeInformationOwnerType))]
    public class ChangeOwnerType : OrderBaseType {
        public string ID;
        public string IDProperty;
        public string LoginName;
    }
    
    
    public class GetCasesType : OrderBaseType {
        public CaseFilterType FilterCriteria;
        [System.Xml.Serialization.XmlAttributeAttribute("NotSupportedData")]
        public CALRAZO.Protocols.Protocols.Solnonix_2_1.Schema.Common.NotSupportedDataEnum NotSupportedData;
        
        /// <summary>
        /// Presets NotSupportedData to Error, so a deserialized GetCases without the attribute
        /// keeps Error. There is no DefaultValue on the field, so the attribute is always written.
        /// </summary>
        public GetCasesType() {
            this.NotSupportedData = CALRAZO.Protocols.Protocols.Solnonix_2_1.Schema.Common.NotSupportedDataEnum.Error;
        }
    }
    
    
    /// <summary>
    /// Both dates lack Specified flags and are always written.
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
    
    
    public class GetMonitorConditionsType : OrderBaseType {
    }
    
    
    public class GetMonitorEventsType : OrderBaseType {
    }
    
    
    /// <summary>
    /// Filter criteria carried by GetInformationsType.FilterCriteria, following the same XSpecified
    /// rule as CaseFilterType. It adds document, paid-amount and payment-date criteria, and each
    /// bound of a range has its own flag. For example, setting PaymentDateTo with
    /// PaymentDateToSpecified true and leaving PaymentDateFromSpecified false sends only the upper
    /// payment date.
    /// </summary>
    public class InformationFilterType {
        /// <summary>
        /// Like the other flagged booleans, GetFabricatedDocument and GetPaidObligation are sent
        /// only when their Specified flag is true. Leaving the flag false omits the element instead
        /// of sending false.
        /// </summary>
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
    /// Root element Input in no namespace. Each array is wrapped: two service orders become one
    /// ServiceOrders element holding two ServiceOrder elements. A null array writes no wrapper at
    /// all.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class Input {
        public Schema.Common.HeaderType Header;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("ServiceOrder", IsNullable=false)]
        public ServiceOrderType[] ServiceOrders;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("ManagementOrder", IsNullable=false)]
        public ManagementOrderType[] ManagementOrders;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("SearchOrder", IsNullable=false)]
        public SearchOrderType[] SearchOrders;
    }
    
    
    public class ManagementOrderType {
        /// <summary>
        /// GetMonitorConditions, GetCaseValidationEvents and GetInformationValidationEvents all map
        /// to plain OrderBaseType, so the runtime type cannot tell them apart. XmlChoiceIdentifier
        /// makes the serializer take the element name from ItemElementName instead. Before writing,
        /// ItemElementName must be set to the entry matching Item; on reading, the serializer sets
        /// it from the element name.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("GetMonitorConditions", typeof(OrderBaseType))]
        [System.Xml.Serialization.XmlElementAttribute("CheckEvents", typeof(GetMonitorEventsType))]
        [System.Xml.Serialization.XmlElementAttribute("GetDisclosureReports", typeof(GetDisclosureReportsType))]
        [System.Xml.Serialization.XmlElementAttribute("ChangeCaseOwner", typeof(ChangeCaseOwnerType))]
        [System.Xml.Serialization.XmlElementAttribute("ChangeInformationOwner", typeof(ChangeInformationOwnerType))]
        [System.Xml.Serialization.XmlElementAttribute("GetInformations", typeof(GetInformationsType))]
        [System.Xml.Serialization.XmlElementAttribute("GetDisclosureReport", typeof(GetDisclosureReportType))]
        [System.Xml.Serialization.XmlElementAttribute("GetCaseValidationEvents", typeof(OrderBaseType))]
        [System.Xml.Serialization.XmlElementAttribute("GetInformationValidationEvents", typeof(OrderBaseType))]
        [System.Xml.Serialization.XmlElementAttribute("GetCases", typeof(GetCasesType))]
        [System.Xml.Serialization.XmlElementAttribute("ProcessSnapshot", typeof(ProcessSnapshotType))]
        [System.Xml.Serialization.XmlChoiceIdentifier("ItemElementName")]
        public OrderBaseType Item;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Schema.Common.ManagementOrderChoiceType ItemElementName;
    }
    
    
    /// <summary>
    /// Address and RegisteredAddress share AddressType, so Item's element name comes from
    /// ItemElementName. To send a registered address, set Item to the AddressType and
    /// ItemElementName to its RegisteredAddress entry. A string Item goes out as Email, and a null
    /// ContactLine is left out.
    /// </summary>
    public class NotifyDebtorType : ServiceOrderBaseType {
        
        public Schema.Common.CaseIdType Case;
        
        [System.Xml.Serialization.XmlElementAttribute("Address", typeof(Schema.Common.AddressType))]
        [System.Xml.Serialization.XmlElementAttribute("Email", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("RegisteredAddress", typeof(Schema.Common.AddressType))]
        [System.Xml.Serialization.XmlChoiceIdentifier("ItemElementName")]
        public object Item;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public NotificationChoiceType ItemElementName;
        
        public string ContactLine1;
        
        public string ContactLine2;
        
        public string ContactLine3;
        
        public string ContactLine4;
    }
    // Each XmlInclude registers a subclass with the serializer, so an OrderBaseType-typed member
    // may hold it.
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UpdateMonitorConditionType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RemoveMonitorConditionType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AddMonitorConditionType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StopMonitorConditionType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ServiceOrderBaseType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SuspendType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SuspendCaseType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SuspendInformationType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SuspendCaseObligationType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RemoveCaseObligationType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UnsuspendType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UnsuspendCaseType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UnsuspendInformationType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UnsuspendCaseObligationType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RemoveInformationType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UpdateCaseType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UpdateInformationType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RemoveCaseType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UpdateCaseObligationType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AddCaseObligationType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AddCaseType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AddInformationType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SearchRegistryType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SearchMeType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SearchDocumentType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SearchConsumerType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SearchLegalPersonType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetInformationsType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetCasesType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetDisclosureReportType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetDisclosureReportsType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ChangeOwnerType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ChangeCaseOwnerType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ChangeInformationOwnerType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ProcessSnapshotType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetMonitorEventsType))]
    public class OrderBaseType {
        // OrderID is the only member of this base that reaches the XML.
        public string OrderID;
        // UserId and SystemId are never serialized, so after deserialization both are null until
        // code fills them in.
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string UserId;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string SystemId;
    }
    
    
    public class ProcessSnapshotType : OrderBaseType {
        /// <summary>
        /// Snapshot is wrapped: one Snapshot element holds a Case element for each CaseInType.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("Case", IsNullable=false)]
        public Schema.Common.CaseInType[] Snapshot;
    }
    
    
    public class RemoveCaseObligationType : ServiceOrderBaseType {
        public string ID;
        public string IDProperty;
        /// <summary>
        /// ForceRemoveCase is written only when ForceRemoveCaseSpecified is true, so the flag
        /// decides whether the element is sent.
        /// </summary>
        public object ForceRemoveCase;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ForceRemoveCaseSpecified;
    }
    
    
    public class RemoveCaseType : ServiceOrderBaseType {
        public string ID;
        public string IDProperty;
        public AddInformationTypeNotifyDebtor NotifyDebtor;
    }
    
    
    public class RemoveInformationType : ServiceOrderBaseType {
        public string ID;
        public string IDProperty;
        public AddInformationTypeNotifyDebtor NotifyDebtor;
    }
    
    
    /// <summary>
    /// DateFrom has no Specified flag and is always written.
    /// </summary>
    public class RemoveMonitorConditionType : OrderBaseType {
        public string Nip;
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DateFrom;
    }
    
    
    /// <summary>
    /// AuthorizationDate is always written, while ActAuthorizationDate goes out only when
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
    
    
    public class SearchDocumentType : OrderBaseType {
        public string FirstName;
        public string Surname;
    }
    
    
    public class SearchLegalPersonType : OrderBaseType {
        public string Nip;
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime ActAuthorizationDate;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ActAuthorizationDateSpecified;
    }
    
    
    public class SearchMeType : OrderBaseType {
    }
    
    
    /// <summary>
    /// Every search type here is a distinct class, even the two empty ones. Item's runtime type
    /// alone therefore picks the element name, and no choice field is needed, unlike
    /// ManagementOrderType.
    /// </summary>
    public class SearchOrderType {
        [System.Xml.Serialization.XmlElementAttribute("SearchMe", typeof(SearchMeType))]
        [System.Xml.Serialization.XmlElementAttribute("SearchRegistry", typeof(SearchRegistryType))]
        [System.Xml.Serialization.XmlElementAttribute("SearchConsumer", typeof(SearchConsumerType))]
        [System.Xml.Serialization.XmlElementAttribute("SearchDocument", typeof(SearchDocumentType))]
        [System.Xml.Serialization.XmlElementAttribute("SearchLegalPerson", typeof(SearchLegalPersonType))]
        public OrderBaseType Item;
    }
    
    
    public class SearchRegistryType : OrderBaseType {
    }
    
    
    /// <summary>
    /// One service order. Each order kind has its own type, so the runtime type of Item picks the
    /// element name.
    /// </summary>
    public class ServiceOrderType {
        /// <summary>
        /// For AddMonitorConditionType only the element name comes from this mapping; its children
        /// are written by its own WriteXml. SendNotification is the name used for NotifyDebtorType.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("UnsuspendCaseObligation", typeof(UnsuspendCaseObligationType))]
        [System.Xml.Serialization.XmlElementAttribute("AddMonitorCondition", typeof(AddMonitorConditionType))]
        [System.Xml.Serialization.XmlElementAttribute("RemoveMonitorCondition", typeof(RemoveMonitorConditionType))]
        [System.Xml.Serialization.XmlElementAttribute("SuspendCaseObligation", typeof(SuspendCaseObligationType))]
        [System.Xml.Serialization.XmlElementAttribute("StopMonitorCondition", typeof(StopMonitorConditionType))]
        [System.Xml.Serialization.XmlElementAttribute("UnsuspendCase", typeof(UnsuspendCaseType))]
        [System.Xml.Serialization.XmlElementAttribute("UnsuspendInformation", typeof(UnsuspendInformationType))]
        [System.Xml.Serialization.XmlElementAttribute("AddCase", typeof(AddCaseType))]
        [System.Xml.Serialization.XmlElementAttribute("AddCaseObligation", typeof(AddCaseObligationType))]
        [System.Xml.Serialization.XmlElementAttribute("UpdateCaseObligation", typeof(UpdateCaseObligationType))]
        [System.Xml.Serialization.XmlElementAttribute("RemoveCaseObligation", typeof(RemoveCaseObligationType))]
        [System.Xml.Serialization.XmlElementAttribute("AddInformation", typeof(AddInformationType))]
        [System.Xml.Serialization.XmlElementAttribute("RemoveInformation", typeof(RemoveInformationType))]
        [System.Xml.Serialization.XmlElementAttribute("UpdateInformation", typeof(UpdateInformationType))]
        [System.Xml.Serialization.XmlElementAttribute("RemoveCase", typeof(RemoveCaseType))]
        [System.Xml.Serialization.XmlElementAttribute("SuspendCase", typeof(SuspendCaseType))]
        [System.Xml.Serialization.XmlElementAttribute("UpdateCase", typeof(UpdateCaseType))]
        [System.Xml.Serialization.XmlElementAttribute("SuspendInformation", typeof(SuspendInformationType))]
        [System.Xml.Serialization.XmlElementAttribute("UpdateMonitorCondition", typeof(UpdateMonitorConditionType))]
        [System.Xml.Serialization.XmlElementAttribute("SendNotification", typeof(NotifyDebtorType))]
        public OrderBaseType Item;
    }
    
    
    /// <summary>
    /// Base of the orders on cases and informations. VerifyResult is an empty flag element, written
    /// only when VerifyResultSpecified is true.
    /// </summary>
    public class ServiceOrderBaseType : OrderBaseType {
        public object VerifyResult;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VerifyResultSpecified;
    }
    
    
    public class StopMonitorConditionType : OrderBaseType {
        public string Nip;
    }
    
    
    /// <summary>
    /// Carries the same fields as AddMonitorConditionType but is mapped by attributes. DateTo
    /// follows DateToSpecified, and a MailTo or InfoCanalTo equal to mnNoOne is left out through
    /// DefaultValue, the same omission AddMonitorConditionType.WriteXml codes by hand.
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
    /// Base of the three Suspend orders, which add no fields, so their element names in
    /// ServiceOrderType separate them. DateFrom is optional through DateFromSpecified. DateTo has
    /// no flag and is always written, as DateTime.MinValue's date when unset.
    /// </summary>
    public class SuspendType : ServiceOrderBaseType {
        public string ID;
        public string IDProperty;
        public string Comment;
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DateFrom;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DateFromSpecified;
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DateTo;
        public AddInformationTypeNotifyDebtor NotifyDebtor;
    }
    
    
    public class SuspendCaseType : SuspendType {
    }
    
    
    public class SuspendInformationType : SuspendType {
    }
    
    
    public class SuspendCaseObligationType : SuspendType {
    }
    
    
    /// <summary>
    /// Base of the three Unsuspend orders, which add no fields. It has SuspendType's identifiers,
    /// comment and notice but no dates.
    /// </summary>
    public class UnsuspendType : ServiceOrderBaseType {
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
    /// ShowProvider is written only when ShowProviderSpecified is true; a case updated without it
    /// keeps its provider shown.
    /// </summary>
    public class UpdateCaseType : ServiceOrderBaseType {
        public Schema.Common.CaseInType Case;
        public AddInformationTypeNotifyDebtor NotifyDebtor;
        /// <summary>
        /// Unlike AddCaseType, ShowProvider starts false and has no DefaultValue. Setting
        /// ShowProviderSpecified alone therefore sends false.
        /// </summary>
        public bool ShowProvider;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ShowProviderSpecified;
    }
    
    
    public class UpdateInformationType : ServiceOrderBaseType {
        /// <summary>
        /// Same two element names and types as AddInformationType.Item, chosen by runtime type.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("PaidObligationInformation", typeof(Schema.Common.PaidObligationInformationType))]
        [System.Xml.Serialization.XmlElementAttribute("DocumentInformation", typeof(Schema.Common.DocumentInformationType))]
        public object Item;
        public AddInformationTypeNotifyDebtor NotifyDebtor;
    }
    
    
    /// <summary>
    /// Replaces one obligation, which Item carries and identifies; its runtime type decides the
    /// element name.
    /// </summary>
    public class UpdateCaseObligationType : ServiceOrderBaseType {
        [System.Xml.Serialization.XmlElementAttribute("CaseAlimonyObligation", typeof(Schema.Common.CaseObligationsTypeAlimonyObligation))]
        [System.Xml.Serialization.XmlElementAttribute("CaseExecutiveObligation", typeof(Schema.Common.CaseObligationsTypeExecutiveObligation))]
        [System.Xml.Serialization.XmlElementAttribute("CaseObligation", typeof(Schema.Common.CaseObligationsTypeCaseObligation))]
        [System.Xml.Serialization.XmlElementAttribute("SubstituteCareCaseObligation", typeof(Schema.Common.CaseObligationsTypeSubstituteCareObligation))]
        public object Item;
    }
}
