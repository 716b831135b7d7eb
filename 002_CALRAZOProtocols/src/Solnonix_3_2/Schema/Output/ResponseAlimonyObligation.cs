/*
 * Adds system and user identifiers, delivery and modification times, and suspension data as
 * attributes on an alimony obligation returned in a response.
 */
namespace CALRAZO.Protocols.Solnonix_3_2.Schema.Output
{
    using CALRAZO.Protocols.Solnonix_3_2.Schema.Common;
    using System;
    using System.Xml.Serialization;
    
    
    [Serializable()]
    public partial class ResponseAlimonyObligation : AlimonyObligation
    {
        [XmlAttribute("systemID")]
        public string SystemId { get; set; }

        [XmlAttribute("userID")]
        public string UserId { get; set; }

        [XmlAttribute("deliveryDate")]
        public DateTime DeliveryDate { get; set; }

        /// <summary>
        /// Computed, not stored: a DeliveryDate left at default DateTime (year 1) omits the
        /// attribute, and any parsed value turns it on. The default value itself can therefore
        /// never be sent.
        /// </summary>
        [XmlIgnore()]
        public bool DeliveryDateSpecified => DeliveryDate != new DateTime();

        [XmlAttribute("modified")]
        public DateTime Modified { get; set; }

        [XmlIgnore()]
        public bool ModifiedSpecified => Modified != new DateTime();

        /// <summary>
        /// Typed xs:date, so only the day is written. The deliveryDate and modified attributes
        /// carry a time as well.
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
    }
}
