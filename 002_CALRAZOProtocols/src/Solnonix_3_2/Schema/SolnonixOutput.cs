/*
 * Root Output element of a response batch: an optional FatalError, one order response array per
 * group, and attributes for version, generator, file name, times and counts. Protocol.CreateOutput
 * fills version, generator, file name and start time. GetRepeatFile matches the group arrays by Id
 * against input orders. The report methods read FatalError and the three count attributes.
 */
namespace CALRAZO.Protocols.Solnonix_3_2.Schema
{
    using CALRAZO.Protocols.Solnonix_3_2.Schema.Output;
    using System;
    using System.Xml.Serialization;

    [Serializable]
    [XmlType(AnonymousType = true)]
    [XmlRoot(ElementName = "Output", Namespace = "", IsNullable = false)]
    public class SolnonixOutput
    {
        public SolnonixOutput()
        {
            Version = "3.2";
        }

        /// <summary>
        /// When set, Protocol's output report shows this error instead of the counts.
        /// </summary>
        public Error FatalError { get; set; }

        /// <summary>
        /// Each group is a wrapper element named after its property, holding Order children; null
        /// entries are not allowed.
        /// </summary>
        [XmlArrayItem("Order", IsNullable = false)]
        public InformationManagementOrderResponse[] InformationManagement { get; set; }

        [XmlArrayItem("Order", IsNullable = false)]
        public MonitorConditionManagementOrderResponse[] MonitorConditionManagement { get; set; }

        [XmlArrayItem("Order", IsNullable = false)]
        public SearchManagementOrderResponse[] SearchManagement { get; set; }

        [XmlArrayItem("Order", IsNullable = false)]
        public IncognitoSearchManagementOrderResponse[] IncognitoSearchManagement { get; set; }

        [XmlAttribute("version")]
        public string Version { get; set; }

        [XmlAttribute("generator")]
        public string Generator { get; set; }

        [XmlAttribute("fileName")]
        public string FileName { get; set; }

        [XmlAttribute("timeStamp")]
        public System.DateTime TimeStamp { get; set; }

        [XmlIgnore]
        public bool TimeStampSpecified { get; set; }

        /// <summary>
        /// Started and processed have no Specified flag, so both are always written, as default
        /// DateTime values when unset.
        /// </summary>
        [XmlAttribute("started")]
        public System.DateTime Started { get; set; }

        [XmlAttribute("processed")]
        public System.DateTime Processed { get; set; }

        /// <summary>
        /// These counts are plain attributes filled by whoever builds the response; nothing here
        /// ties them to the array lengths.
        /// </summary>
        [XmlAttribute("orderCount")]
        public int OrderCount { get; set; }

        [XmlAttribute("successCount")]
        public int SuccessCount { get; set; }

        [XmlAttribute("failCount")]
        public int FailCount { get; set; }
    }
}
