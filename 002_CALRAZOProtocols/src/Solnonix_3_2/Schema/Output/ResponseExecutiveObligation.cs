/*
 * Adds system and user identifiers, delivery and modification times, and suspension data as
 * attributes on an executive obligation returned in a response.
 */
namespace CALRAZO.Protocols.Solnonix_3_2.Schema.Output
{
    using CALRAZO.Protocols.Solnonix_3_2.Schema.Common;
    using System;
    using System.Xml.Serialization;
    
    
    [Serializable()]
    public partial class ResponseExecutiveObligation : ExecutiveObligation
    {
        [XmlAttribute("systemID")]
        public string SystemId { get; set; }

        [XmlAttribute("userID")]
        public string UserId { get; set; }

        [XmlAttribute("deliveryDate")]
        public DateTime DeliveryDate { get; set; }

        /// <summary>
        /// Derived from the value: leaving DeliveryDate at default DateTime omits the attribute,
        /// and deserializing a value makes it present without any flag to set.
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
        /// Same rule for suspendedFrom. That attribute is typed xs:date, so its time part is lost
        /// on output, as it is for suspendedTo.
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
