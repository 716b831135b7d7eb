/*
 * Declares XmlSerializer response shapes for search, service and validation-event orders, plus a
 * ServiceOrder element whose Item is one of three Snapshot order types. Where several element
 * names map to one response type, as in SearchResponseType and ServiceResponseType, the name
 * travels through an XmlIgnore'd ItemElementName choice field. Where each name has its own type,
 * the runtime type of Item picks it.
 */
namespace CALRAZO.Protocols.Solnonix_2_1.Schema.Output {
    
    public class SearchRegistryResponseTypeSuccess {
        /// <summary>
        /// Reports is wrapped: one Reports element holds a Report element per entry, and a null
        /// array writes nothing.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("Report", IsNullable=false)]
        public DisclosureReportType[] Reports;
    }
    
    public class SearchResponseType {
        [System.Xml.Serialization.XmlElementAttribute("SearchMe", typeof(DisclosureReportResponseType))]
        [System.Xml.Serialization.XmlElementAttribute("SearchRegistry", typeof(SearchRegistryResponseType))]
        [System.Xml.Serialization.XmlElementAttribute("SearchConsumer", typeof(DisclosureReportResponseType))]
        [System.Xml.Serialization.XmlElementAttribute("SearchDocument", typeof(DisclosureReportResponseType))]
        [System.Xml.Serialization.XmlElementAttribute("SearchLegalPerson", typeof(DisclosureReportResponseType))]
        [System.Xml.Serialization.XmlChoiceIdentifier("ItemElementName")]
        public object Item;
        
        /// <summary>
        /// SearchMe, SearchConsumer, SearchDocument and SearchLegalPerson all carry
        /// DisclosureReportResponseType. Before writing, this field must name the order the Item
        /// answers; on reading, the serializer sets it.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public SearchOrderChoiceType ItemElementName;
    }
    
    public class ServiceOrder {
        [System.Xml.Serialization.XmlElementAttribute("RemoveCase", typeof(SnapshotRemoveCaseType))]
        [System.Xml.Serialization.XmlElementAttribute("UpdateCase", typeof(SnapshotUpdateCaseType))]
        [System.Xml.Serialization.XmlElementAttribute("AddCase", typeof(SnapshotAddCaseType))]
        public object Item;
    }
    
    public class ServiceResponseType {
        [System.Xml.Serialization.XmlElementAttribute("UnsuspendCaseObligation", typeof(SimpleResponseType))]
        [System.Xml.Serialization.XmlElementAttribute("AddMonitorCondition", typeof(MonitorResponseType))]
        [System.Xml.Serialization.XmlElementAttribute("RemoveMonitorCondition", typeof(MonitorResponseType))]
        [System.Xml.Serialization.XmlElementAttribute("SuspendCaseObligation", typeof(SimpleResponseType))]
        [System.Xml.Serialization.XmlElementAttribute("StopMonitorCondition", typeof(MonitorResponseType))]
        [System.Xml.Serialization.XmlElementAttribute("UnsuspendCase", typeof(SimpleResponseType))]
        [System.Xml.Serialization.XmlElementAttribute("UnsuspendInformation", typeof(SimpleResponseType))]
        [System.Xml.Serialization.XmlElementAttribute("AddCase", typeof(SimpleResponseType))]
        [System.Xml.Serialization.XmlElementAttribute("AddCaseObligation", typeof(SimpleResponseType))]
        [System.Xml.Serialization.XmlElementAttribute("UpdateCaseObligation", typeof(SimpleResponseType))]
        [System.Xml.Serialization.XmlElementAttribute("RemoveCaseObligation", typeof(SimpleResponseType))]
        [System.Xml.Serialization.XmlElementAttribute("AddInformation", typeof(SimpleResponseType))]
        [System.Xml.Serialization.XmlElementAttribute("RemoveInformation", typeof(SimpleResponseType))]
        [System.Xml.Serialization.XmlElementAttribute("UpdateInformation", typeof(SimpleResponseType))]
        [System.Xml.Serialization.XmlElementAttribute("RemoveCase", typeof(SimpleResponseType))]
        [System.Xml.Serialization.XmlElementAttribute("SuspendCase", typeof(SimpleResponseType))]
        [System.Xml.Serialization.XmlElementAttribute("UpdateCase", typeof(SimpleResponseType))]
        [System.Xml.Serialization.XmlElementAttribute("SuspendInformation", typeof(SimpleResponseType))]
        [System.Xml.Serialization.XmlElementAttribute("UpdateMonitorCondition", typeof(MonitorResponseType))]
        [System.Xml.Serialization.XmlElementAttribute("SendNotification", typeof(SimpleResponseType))]
        [System.Xml.Serialization.XmlChoiceIdentifier("ItemElementName")]
        public object Item;
        
        /// <summary>
        /// Every name except the four monitor ones shares SimpleResponseType, so this field alone
        /// records which service order a response belongs to.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public Schema.Common.ServiceOrderChoiceType ItemElementName;
    }
    
    public class SimpleResponseType {
        public string OrderID;
        public SimpleResponseTypeVerifyResult VerifyResult;
        public string ID;
        public string IDProperty;
        
        /// <summary>
        /// A FailType is written as Fail and a SuccessType as Success; a null Item writes neither.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Fail", typeof(FailType))]
        [System.Xml.Serialization.XmlElementAttribute("Success", typeof(SuccessType))]
        public object Item;
    }
    
    public class SimpleResponseTypeVerifyResult {
        /// <summary>
        /// A Case is written as Case and a CaseObligationOutType as CaseObligation.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Case", typeof(Case))]
        [System.Xml.Serialization.XmlElementAttribute("CaseObligation", typeof(CaseObligationOutType))]
        public object Item;
    }
    
    
    /// <summary>
    /// SnapshotAddCaseType and SnapshotUpdateCaseType have the same fields but are distinct types.
    /// That is what lets ServiceOrder.Item pick AddCase or UpdateCase by runtime type.
    /// </summary>
    public class SnapshotAddCaseType {
        public string OrderID;
        public Schema.Common.CaseInType Case;
    }
    
    
    public class SnapshotRemoveCaseType {
        public string OrderID;
        public string ID;
        public string IDProperty;
    }
    
    
    public class SnapshotUpdateCaseType {
        public string OrderID;
        public Schema.Common.CaseInType Case;
    }
    
    
    public class SuccessType {
        /// <summary>
        /// XmlText puts Value straight into the element's text, so a Value of "OK" gives
        /// &lt;Success&gt;OK&lt;/Success&gt;.
        /// </summary>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value;
    }
    
    
    public class ValidationEventsResponseType {
        public string OrderID;
        /// <summary>
        /// Item holds either a FailType or a ValidationEventType array, and its runtime type picks
        /// Fail or Success.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Fail", typeof(FailType))]
        [System.Xml.Serialization.XmlElementAttribute("Success", typeof(ValidationEventType[]))]
        public object Item;
    }
    
    
    public class ValidationEventType {
        public string ID;
        public string IDProperty;
        public int Code;
        public string Description;
    }
}
