/*
 * Records one partial payment: the user id as a userID attribute, a date-only paid date and a
 * Money amount.
 */
using CALRAZO.Protocols.Norrilia_1_0.Schema.Common;
using System;

namespace CALRAZO.Protocols.Norrilia_1_0.Schema.Input
{
    [System.Serializable]
    public class PartialPayment
    {
        [System.Xml.Serialization.XmlAttribute("userID")]
        public string UserId { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public DateTime PaidDate { get; set; }

        public Money Amount { get; set; }

        public PartialPayment() { }
    }
}
