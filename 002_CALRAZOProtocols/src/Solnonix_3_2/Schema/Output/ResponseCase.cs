/*
 * Describes a debtor's case in a response: the debtor, three wrapped obligation lists, note and
 * block reason, and attribute metadata. Dates decide their own presence from their values, while
 * the five flag attributes depend on stored Specified switches that callers must set. The
 * XmlInclude lets a ResponseCase-typed member hold an InformationResponseCase, which is then
 * written with xsi:type.
 */
namespace CALRAZO.Protocols.Solnonix_3_2.Schema.Output
{
    using CALRAZO.Protocols.Solnonix_3_2.Schema.Common;
    using System;
    using System.Xml.Serialization;
    
    
    [Serializable()]
    [XmlInclude(typeof(InformationResponseCase))]
    public partial class ResponseCase
    {
        public Debtor Debtor { get; set; }

        /// <summary>
        /// Obligations, ExecutiveObligations and AlimonyObligations each become a wrapper named
        /// after the property, holding item elements. A null list omits its wrapper.
        /// </summary>
        [XmlArrayItem("Obligation", IsNullable = false)]
        public ResponseObligation[] Obligations { get; set; }

        [XmlArrayItem("ExecutiveObligation", IsNullable = false)]
        public ResponseExecutiveObligation[] ExecutiveObligations { get; set; }

        [XmlArrayItem("AlimonyObligation", IsNullable = false)]
        public ResponseAlimonyObligation[] AlimonyObligations { get; set; }

        public string Note { get; set; }

        public string BlockReason { get; set; }

        [XmlAttribute("systemID")]
        public string SystemId { get; set; }

        [XmlAttribute("userID")]
        public string UserId { get; set; }

        [XmlAttribute("deliveryDate")]
        public DateTime DeliveryDate { get; set; }

        /// <summary>
        /// Computed from the value: default DateTime omits the attribute and any other value writes
        /// it, so no caller action is needed. The same holds for modified, suspendedFrom and
        /// suspendedTo.
        /// </summary>
        [XmlIgnore()]
        public bool DeliveryDateSpecified => DeliveryDate != new DateTime();

        [XmlAttribute("modified")]
        public DateTime Modified { get; set; }

        [XmlIgnore()]
        public bool ModifiedSpecified => Modified != new DateTime();

        /// <summary>
        /// Written as xs:date, dropping the time, unlike deliveryDate and modified.
        /// </summary>
        [XmlAttribute(AttributeName = "suspendedFrom", DataType = "date")]
        public DateTime SuspendedFrom { get; set; }

        [XmlIgnore()]
        public bool SuspendedFromSpecified => SuspendedFrom != new DateTime();

        [XmlAttribute(AttributeName = "suspendedTo", DataType = "date")]
        public DateTime SuspendedTo { get; set; }

        [XmlIgnore()]
        public bool SuspendedToSpecified => SuspendedTo != new DateTime();

        [XmlAttribute("suspendedComment")]
        public string SuspendedComment { get; set; }

        [XmlAttribute("loginName")]
        public string LoginName { get; set; }

        /// <summary>
        /// ShowProvider is written only when ShowProviderSpecified is true. With the switch left
        /// off nothing is sent, whatever the flag holds, and reading the attribute sets the switch.
        /// </summary>
        [XmlAttribute("showProvider")]
        public bool ShowProvider { get; set; }

        /// <summary>
        /// Stored rather than derived, so setting ShowProvider alone does not emit the attribute.
        /// The same applies to Blocked, Wait, Doubtful and ShowDoubt with their own switches.
        /// </summary>
        [XmlIgnore()]
        public bool ShowProviderSpecified { get; set; }

        [XmlAttribute("blocked")]
        public bool Blocked { get; set; }

        [XmlIgnore()]
        public bool BlockedSpecified { get; set; }

        [XmlAttribute("wait")]
        public bool Wait { get; set; }

        [XmlIgnore()]
        public bool WaitSpecified { get; set; }

        [XmlAttribute("doubtful")]
        public bool Doubtful { get; set; }

        [XmlIgnore()]
        public bool DoubtfulSpecified { get; set; }

        [XmlAttribute("showDoubt")]
        public bool ShowDoubt { get; set; }

        [XmlIgnore()]
        public bool ShowDoubtSpecified { get; set; }
    }
}
