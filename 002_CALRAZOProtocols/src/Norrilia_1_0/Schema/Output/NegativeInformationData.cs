/*
 * Negative-information state of an obligation: block and suspend flags, and optional suspension
 * dates with a comment.
 */
using System;
using System.Xml.Serialization;

namespace CALRAZO.Protocols.Norrilia_1_0.Schema.Output
{
    [System.Serializable()]
    public class NegativeInformationData
    {
        public bool Blocked { get; set; }

        public bool Suspended { get; set; }

        [XmlElement(DataType = "date")]
        public System.DateTime SuspendStartDate { get; set; }

        /// <summary>
        /// SuspendStartDate is written only when this is true. The same holds for SuspendEndDate
        /// and its own flag.
        /// </summary>
        [XmlIgnore()]
        public bool SuspendStartDateSpecified { get; set; }

        [XmlElement(DataType = "date")]
        public System.DateTime SuspendEndDate { get; set; }

        [XmlIgnore()]
        public bool SuspendEndDateSpecified { get; set; }

        public string SuspendComment { get; set; }
    }
}
