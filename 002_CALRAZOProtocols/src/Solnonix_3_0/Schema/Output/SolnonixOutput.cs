/*
 * Root element Output, in no namespace, of the SOLNONIX 3.0 response file. Protocol.CreateOutput
 * fills its header attributes, and the report and repeat-file logic read its counts, fatal error
 * and three response arrays.
 */
using System;
using System.Xml.Serialization;

namespace CALRAZO.Protocols.Solnonix_3_0.Schema.Output
{
    [Serializable]
    [XmlType(AnonymousType = true)]
    [XmlRoot(ElementName = "Output", Namespace = "", IsNullable = false)]
    public class SolnonixOutput
    {

        /// <summary>
        /// Sets the default version, which CreateOutput overwrites.
        /// </summary>
        public SolnonixOutput() => this.Version = "3.0";

        public Error FatalError { get; set; }

        [XmlArrayItem("Order", IsNullable = false)]
        public InformationManagementOrderResponse[] InformationManagement { get; set; }

        [XmlArrayItem("Order", IsNullable = false)]
        public MonitorConditionManagementOrderResponse[] MonitorConditionManagement { get; set; }

        [XmlArrayItem("Order", IsNullable = false)]
        public SearchManagementResponse[] SearchManagement { get; set; }

        [XmlAttribute("version")]
        public string Version { get; set; }

        [XmlAttribute("generator")]
        public string Generator { get; set; }

        [XmlAttribute("fileName")]
        public string FileName { get; set; }

        /// <summary>
        /// Started and Processed have no Specified flag, so both are always written, as
        /// default(DateTime) when unset.
        /// </summary>
        [XmlAttribute("started")]
        public DateTime Started { get; set; }

        [XmlAttribute("processed")]
        public DateTime Processed { get; set; }

        [XmlAttribute("orderCount")]
        public int OrderCount { get; set; }

        [XmlAttribute("successCount")]
        public int SuccessCount { get; set; }

        [XmlAttribute("failCount")]
        public int FailCount { get; set; }
    }
}
