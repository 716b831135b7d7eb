/*
 * Response-side classes for the output XML, reusing the Common debtor, obligation and money types.
 * Response cases and obligations add attributes not found in the add and update shapes: system and
 * user identifiers, delivery and modification times, suspension data and flags. Each optional
 * value-type attribute has a Specified flag. When reading, the flag shows whether the attribute
 * was present, and when writing it must be set for the attribute to appear. Search responses take
 * their element name from a choice-identifier enum, and verification results list events for
 * individual records.
 */
namespace CALRAZO.Protocols.Solnonix_3_0.Schema.Output
{
    /// <summary>
    /// XmlInclude lets an InformationResponseCase be read or written where a ResponseCase is
    /// declared.
    /// </summary>
    [System.Serializable]
    [System.Xml.Serialization.XmlInclude(typeof(InformationResponseCase))]
    public class ResponseCase
    {
        public Common.Debtor Debtor { get; set; }

        /// <summary>
        /// This uses the same wrapper layout as AddCase, and a missing wrapper element leaves its
        /// array null after reading.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItem("Obligation", IsNullable = false)]
        public ResponseObligation[] Obligations { get; set; }

        [System.Xml.Serialization.XmlArrayItem("ExecutiveObligation", IsNullable = false)]
        public ResponseExecutiveObligation[] ExecutiveObligations { get; set; }

        [System.Xml.Serialization.XmlArrayItem("AlimonyObligation", IsNullable = false)]
        public ResponseAlimonyObligation[] AlimonyObligations { get; set; }

        [System.Xml.Serialization.XmlAttribute("systemID")]
        public string SystemId { get; set; }

        [System.Xml.Serialization.XmlAttribute("userID")]
        public string UserId { get; set; }

        /// <summary>
        /// deliveryDate and modified carry a time of day, while the suspension attributes carry
        /// only the day.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("deliveryDate")]
        public System.DateTime DeliveryDate { get; set; }

        /// <summary>
        /// When this flag is false, DeliveryDate holds only DateTime's default value, not a value
        /// read from the XML.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool DeliveryDateSpecified { get; set; }

        [System.Xml.Serialization.XmlAttribute("modified")]
        public System.DateTime Modified { get; set; }

        [System.Xml.Serialization.XmlIgnore]
        public bool ModifiedSpecified { get; set; }

        [System.Xml.Serialization.XmlAttribute(AttributeName = "suspendedFrom", DataType = "date")]
        public System.DateTime SuspendedFrom { get; set; }

        [System.Xml.Serialization.XmlIgnore]
        public bool SuspendedFromSpecified { get; set; }

        [System.Xml.Serialization.XmlAttribute(AttributeName = "suspendedTo", DataType = "date")]
        public System.DateTime SuspendedTo { get; set; }

        [System.Xml.Serialization.XmlIgnore]
        public bool SuspendedToSpecified { get; set; }

        [System.Xml.Serialization.XmlAttribute("suspendedComment")]
        public string SuspendedComment { get; set; }

        [System.Xml.Serialization.XmlAttribute("loginName")]
        public string LoginName { get; set; }

        /// <summary>
        /// ShowProvider is a plain bool with a Specified flag, so an absent showProvider can be
        /// told apart from false.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("showProvider")]
        public bool ShowProvider { get; set; }

        [System.Xml.Serialization.XmlIgnore]
        public bool ShowProviderSpecified { get; set; }

        /// <summary>
        /// This follows the same pattern: BlockedSpecified is false when the blocked attribute was
        /// absent.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("blocked")]
        public bool Blocked { get; set; }

        [System.Xml.Serialization.XmlIgnore]
        public bool BlockedSpecified { get; set; }
    }

    /// <summary>
    /// This class adds the same system, user, date and suspension attributes as ResponseCase to the
    /// executive obligation's elements.
    /// </summary>
    [System.SerializableAttribute()]
    public class ResponseExecutiveObligation : Common.ExecutiveObligation
    {
        [System.Xml.Serialization.XmlAttribute("systemID")]
        public string SystemId { get; set; }

        [System.Xml.Serialization.XmlAttribute("userID")]
        public string UserId { get; set; }

        [System.Xml.Serialization.XmlAttribute("deliveryDate")]
        public System.DateTime DeliveryDate { get; set; }

        [System.Xml.Serialization.XmlIgnore]
        public bool DeliveryDateSpecified { get; set; }

        [System.Xml.Serialization.XmlAttribute("modified")]
        public System.DateTime Modified { get; set; }

        [System.Xml.Serialization.XmlIgnore]
        public bool ModifiedSpecified { get; set; }

        [System.Xml.Serialization.XmlAttribute(AttributeName = "suspendedFrom", DataType = "date")]
        public System.DateTime SuspendedFrom { get; set; }

        [System.Xml.Serialization.XmlIgnore]
        public bool SuspendedFromSpecified { get; set; }

        [System.Xml.Serialization.XmlAttribute(AttributeName = "suspendedTo", DataType = "date")]
        public System.DateTime SuspendedTo { get; set; }

        [System.Xml.Serialization.XmlIgnore]
        public bool SuspendedToSpecified { get; set; }

        [System.Xml.Serialization.XmlAttribute("suspendedComment")]
        public string SuspendedComment { get; set; }
    }

    /// <summary>
    /// This class adds the same set of attributes to the Obligation elements, and each optional
    /// date again has its own Specified flag.
    /// </summary>
    [System.SerializableAttribute()]
    public class ResponseObligation : Common.Obligation
    {
        [System.Xml.Serialization.XmlAttribute("systemID")]
        public string SystemId { get; set; }

        [System.Xml.Serialization.XmlAttribute("userID")]
        public string UserId { get; set; }

        [System.Xml.Serialization.XmlAttribute("deliveryDate")]
        public System.DateTime DeliveryDate { get; set; }

        [System.Xml.Serialization.XmlIgnore]
        public bool DeliveryDateSpecified { get; set; }

        [System.Xml.Serialization.XmlAttribute("modified")]
        public System.DateTime Modified { get; set; }

        [System.Xml.Serialization.XmlIgnore]
        public bool ModifiedSpecified { get; set; }

        [System.Xml.Serialization.XmlAttribute(AttributeName = "suspendedFrom", DataType = "date")]
        public System.DateTime SuspendedFrom { get; set; }

        [System.Xml.Serialization.XmlIgnore]
        public bool SuspendedFromSpecified { get; set; }

        [System.Xml.Serialization.XmlAttribute(AttributeName = "suspendedTo", DataType = "date")]
        public System.DateTime SuspendedTo { get; set; }

        [System.Xml.Serialization.XmlIgnore]
        public bool SuspendedToSpecified { get; set; }

        [System.Xml.Serialization.XmlAttribute("suspendedComment")]
        public string SuspendedComment { get; set; }
    }


    [System.SerializableAttribute()]
    public class SearchCriterion
    {
        public SearchCriterion()
        {
            // RegularSearch matches the DefaultValue, so the SearchType element is written only
            // for any other search type.
            this.SearchType = SearchTypeEnum.RegularSearch;
        }

        /// <summary>
        /// Every identifier is optional: a null reference is left out, and each date needs its
        /// Specified flag to be written.
        /// </summary>
        public Common.NonConsumerIdentityNumber NonConsumerIdentityNumber { get; set; }

        public Common.ConsumerIdentityNumber ConsumerIdentityNumber { get; set; }

        public string Name { get; set; }

        [System.Xml.Serialization.XmlElement(DataType = "date")]
        public System.DateTime AuthorizationDate { get; set; }

        [System.Xml.Serialization.XmlIgnore]
        public bool AuthorizationDateSpecified { get; set; }

        [System.Xml.Serialization.XmlElement(DataType = "date")]
        public System.DateTime ActAuthorizationDate { get; set; }

        [System.Xml.Serialization.XmlIgnore]
        public bool ActAuthorizationDateSpecified { get; set; }

        [System.ComponentModel.DefaultValueAttribute(SearchTypeEnum.RegularSearch)]
        public SearchTypeEnum SearchType { get; set; }

        /// <summary>
        /// SearchCriterionType has no DefaultValue and no Specified flag, so this element is always
        /// written.
        /// </summary>
        public SearchCriterionTypeEnum SearchCriterionType { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    public class SearchManagementOrderResponse : OrderResponse
    {
        /// <summary>
        /// Five choices share DisclosureReportResponse and two share DisclosureReportsResponse, so
        /// the runtime type cannot pick the element. SearchManagementOrderResponseType names it
        /// instead and must agree with Item's type.
        /// </summary>
        [System.Xml.Serialization.XmlElement("GetDisclosureReport", typeof(DisclosureReportResponse))]
        [System.Xml.Serialization.XmlElement("GetDisclosureReports", typeof(DisclosureReportsResponse))]
        [System.Xml.Serialization.XmlElement("SearchConsumer", typeof(DisclosureReportResponse))]
        [System.Xml.Serialization.XmlElement("SearchDocument", typeof(DisclosureReportResponse))]
        [System.Xml.Serialization.XmlElement("SearchMe", typeof(DisclosureReportResponse))]
        [System.Xml.Serialization.XmlElement("SearchNonConsumer", typeof(DisclosureReportResponse))]
        [System.Xml.Serialization.XmlElement("SearchRegistry", typeof(DisclosureReportsResponse))]
        [System.Xml.Serialization.XmlChoiceIdentifier("SearchManagementOrderResponseType")]
        public object Item { get; set; }

        [System.Xml.Serialization.XmlIgnore]
        public SearchManagementOrderResponseTypeEnum SearchManagementOrderResponseType { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    public class SearchManagementResponse
    {
        /// <summary>
        /// Order is a single element, not an array, so one response carries one order result.
        /// </summary>
        public SearchManagementOrderResponse Order { get; set; }
    }

    [System.SerializableAttribute()]
    public class SimpleResponseInformation : Common.EntityManagement
    {
        /// <summary>
        /// Error is written after the inherited attributes and is left out when null.
        /// </summary>
        public Error Error { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    public class Subject2003
    {
        /// <summary>
        /// The runtime type picks Consumer, Entrepreneur or LegalPerson, as in Debtor.
        /// </summary>
        [System.Xml.Serialization.XmlElement("Consumer", typeof(Consumer2003))]
        [System.Xml.Serialization.XmlElement("Entrepreneur", typeof(Entrepreneur2003))]
        [System.Xml.Serialization.XmlElement("LegalPerson", typeof(LegalPerson2003))]
        public object Item { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    public class Summary
    {
        /// <summary>
        /// These are plain ints with no Specified flags, so every count is written, as 0 when
        /// unset.
        /// </summary>
        public int InformationCount { get; set; }

        public int OInformationCount { get; set; }

        public int PInformationCount { get; set; }

        public int DInformationCount { get; set; }

        public int DebtorsCount { get; set; }

        public int CreditorsCount { get; set; }

        public Common.Money TotalArrears { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    public class VerificationEvent
    {
        public VerificationEventStatus Status { get; set; }

        public string Result { get; set; }

        [System.Xml.Serialization.XmlAttribute("systemID")]
        public string SystemID { get; set; }

        [System.Xml.Serialization.XmlAttribute("userID")]
        public string UserID { get; set; }

        /// <summary>
        /// InformationType has no DefaultValue, so informationType is always written.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute(AttributeName = "informationType")]
        public Common.InformationTypeEnum InformationType { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    public class VerificationResult
    {
        /// <summary>
        /// Each event is its own Event element, with no wrapper.
        /// </summary>
        [System.Xml.Serialization.XmlElement("Event")]
        public VerificationEvent[] Events { get; set; }
    }
}
