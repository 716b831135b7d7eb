/*
 * XML shape of a hold request: the obligation's userID and an optional dateTo attribute.
 */
using System;
using System.Xml.Serialization;

namespace CALRAZO.Protocols.Norrilia_1_0.Schema.Input
{
    [System.Serializable()]
    public class HoldObligation
    {
        [XmlAttribute("userID")]
        public string UserId { get; set; }

        [XmlAttribute("dateTo")]
        public System.DateTime DateTo { get; set; }

        /// <summary>
        /// dateTo is written only when this flag is true. When it is false, the DateTo value is
        /// ignored on writing.
        /// </summary>
        [XmlIgnore()]
        public bool DateToSpecified { get; set; }
    }
}
