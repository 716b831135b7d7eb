using CALRAZO.Protocols.Solnonix_3_1.Schema.Common;
using System;
using System.Xml.Serialization;

namespace CALRAZO.Protocols.Solnonix_3_1.Schema.Output
{
    [Serializable]
    public class ResponseObligation : Obligation
    {
        /// <remarks/>
        [XmlAttribute("userID")]
        public string UserId { get; set; }

        /// <summary>
        /// The suspension dates are written as xs:date, and only while they are set.
        /// </summary>
        [XmlAttribute(AttributeName = "suspendedFrom", DataType = "date")]
        public DateTime SuspendedFrom { get; set; }

        /// <remarks/>
        [XmlIgnore]
        public bool SuspendedFromSpecified => SuspendedFrom != new DateTime();

        /// <remarks/>
        [XmlAttribute(AttributeName = "suspendedTo", DataType = "date")]
        public DateTime SuspendedTo { get; set; }

        /// <remarks/>
        [XmlIgnore]
        public bool SuspendedToSpecified => SuspendedTo != new DateTime();
    }
}
