/*
 * Adds system and user identifiers and delivery and modification times to a paid obligation.
 * Unlike the other response obligations, it has no suspension fields.
 */
namespace CALRAZO.Protocols.Solnonix_3_2.Schema.Output
{
    using CALRAZO.Protocols.Solnonix_3_2.Schema.Common;
    using System;
    using System.Xml.Serialization;
    
    
    [Serializable()]
    public partial class ResponsePaidObligation : PaidObligation
    {
        [XmlAttribute("systemID")]
        public string SystemId { get; set; }

        [XmlAttribute("userID")]
        public string UserId { get; set; }

        [XmlAttribute("deliveryDate")]
        public DateTime DeliveryDate { get; set; }

        /// <summary>
        /// Both dates omit their attribute while left at default DateTime. Any other value is
        /// written as xs:dateTime.
        /// </summary>
        [XmlIgnore()]
        public bool DeliveryDateSpecified => DeliveryDate != new DateTime();

        [XmlAttribute("modified")]
        public DateTime Modified { get; set; }

        [XmlIgnore()]
        public bool ModifiedSpecified => Modified != new DateTime();
    }
}
