/*
 * Root <Output> element with no namespace. It carries either a FatalError or the per-order
 * responses, with file metadata and processing counters as attributes.
 */
using System;
using System.Xml.Serialization;
using CALRAZO.Protocols.Norrilia_1_0.Schema.Output;

namespace CALRAZO.Protocols.Norrilia_1_0.Schema
{
    [Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(ElementName = "Output", Namespace = "", IsNullable = false)]
    public class NorriliaOutput
    {
        public NorriliaOutput()
        {
            Version = "1.0";
        }

        /// <summary>
        /// CreateProtocolReportForOutput reports only this error's code and message when it is
        /// present, and ignores the counters.
        /// </summary>
        public Error FatalError { get; set; }

        /// <summary>
        /// Written as an InformationManagement wrapper element with one Order child per response.
        /// GetRepeatFile filters these responses by Status.
        /// </summary>
        [XmlArrayItem("Order", IsNullable = false)]
        public InformationManagementOrderResponse[] InformationManagement { get; set; }

        [XmlAttribute("version")]
        public string Version { get; set; }

        [XmlAttribute("generator")]
        public string Generator { get; set; }

        [XmlAttribute("fileName")]
        public string FileName { get; set; }

        [XmlAttribute("timeStamp")]
        public System.DateTime TimeStamp { get; set; }

        [XmlAttribute("applicationSourceName")]
        public string ApplicationSourceName { get; set; }

        /// <summary>
        /// CreateOutput stamps this from DateTimeProvider.Now when it is given an input.
        /// </summary>
        [XmlAttribute("started")]
        public System.DateTime Started { get; set; }

        [XmlAttribute("processed")]
        public System.DateTime Processed { get; set; }

        /// <summary>
        /// These three counters are copied as they are into the output ProtocolReport; nothing here
        /// checks that they add up.
        /// </summary>
        [XmlAttribute("orderCount")]
        public int OrderCount { get; set; }

        [XmlAttribute("successCount")]
        public int SuccessCount { get; set; }

        [XmlAttribute("failCount")]
        public int FailCount { get; set; }
    }
}
