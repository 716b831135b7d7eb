/*
 * Echo of a partial payment: the obligation userID, the paid date and the amount.
 */
using System;
using System.Xml.Serialization;
using CALRAZO.Protocols.Norrilia_1_0.Schema.Common;

namespace CALRAZO.Protocols.Norrilia_1_0.Schema.Output
{
    [System.Serializable()]
    public class ResponsePartialPayment
    {
        [XmlAttribute("userID")]
        public string UserId { get; set; }

        [XmlElement(DataType = "date")]
        public System.DateTime PaidDate { get; set; }

        public Money Amount { get; set; }
    }
}
