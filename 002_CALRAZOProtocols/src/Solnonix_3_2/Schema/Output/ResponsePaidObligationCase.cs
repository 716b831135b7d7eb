/*
 * A paid-obligation case in a response: the debtor, a wrapped list of paid obligations, and
 * attribute metadata whose dates decide their own presence.
 */
namespace CALRAZO.Protocols.Solnonix_3_2.Schema.Output
{
    using CALRAZO.Protocols.Solnonix_3_2.Schema.Common;
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;
    
    
    [Serializable()]
    public partial class ResponsePaidObligationCase
    {
        public PaidObligationDebtor Debtor { get; set; }

        /// <summary>
        /// Items are written as Obligation elements inside an Obligations wrapper. A null array
        /// writes no wrapper.
        /// </summary>
        [XmlArrayItem("Obligation", IsNullable = false)]
        public ResponsePaidObligation[] Obligations { get; set; }

        [XmlAttribute("systemID")]
        public string SystemId { get; set; }

        [XmlAttribute("userID")]
        public string UserId { get; set; }

        [XmlAttribute("deliveryDate")]
        public DateTime DeliveryDate { get; set; }

        [XmlIgnore()]
        public bool DeliveryDateSpecified => DeliveryDate != new DateTime();

        [XmlAttribute("modified")]
        public DateTime Modified { get; set; }

        [XmlIgnore()]
        public bool ModifiedSpecified => Modified != new DateTime();

        [XmlAttribute("loginName")]
        public string LoginName { get; set; }

        /// <summary>
        /// The attribute is omitted whenever ShowProvider equals All, so an absent attribute stands
        /// for All in the XML.
        /// </summary>
        [XmlAttribute("showProvider")]
        [DefaultValue(ShowProviderEnum.All)]
        public ShowProviderEnum ShowProvider { get; set; }
    }
}
