/*
 * Adds system and user identifiers, delivery and modification times, and suspension data as
 * attributes on an ordinary obligation returned in a response.
 */
namespace CALRAZO.Protocols.Solnonix_3_2.Schema.Output
{
    using CALRAZO.Protocols.Solnonix_3_2.Schema.Common;
    using System;
    using System.Xml.Serialization;
    
    
    [Serializable()]
    public partial class ResponseObligation : Obligation
    {
        [XmlAttribute("systemID")]
        public string SystemId { get; set; }

        [XmlAttribute("userID")]
        public string UserId { get; set; }

        [XmlAttribute("deliveryDate")]
        public DateTime DeliveryDate { get; set; }

        /// <summary>
        /// Computed from DeliveryDate: default DateTime (year 1) means absent, so that exact value
        /// cannot be transmitted. Any other value writes the attribute.
        /// </summary>
        [XmlIgnore()]
        public bool DeliveryDateSpecified => DeliveryDate != new DateTime();

        [XmlAttribute("modified")]
        public DateTime Modified { get; set; }

        [XmlIgnore()]
        public bool ModifiedSpecified => Modified != new DateTime();

        [XmlAttribute(AttributeName = "suspendedFrom", DataType = "date")]
        public DateTime SuspendedFrom { get; set; }

        /// <summary>
        /// Same rule for suspendedFrom and suspendedTo, which are typed xs:date and so lose any
        /// time of day when written.
        /// </summary>
        [XmlIgnore()]
        public bool SuspendedFromSpecified => SuspendedFrom != new DateTime();

        [XmlAttribute(AttributeName = "suspendedTo", DataType = "date")]
        public DateTime SuspendedTo { get; set; }

        [XmlIgnore()]
        public bool SuspendedToSpecified => SuspendedTo != new DateTime();

        [XmlAttribute("suspendedComment")]
        public string SuspendedComment { get; set; }
    }
}
