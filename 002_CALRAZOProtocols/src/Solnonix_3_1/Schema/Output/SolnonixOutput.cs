/*
 * Root Output element of a SOLNONIX 3.1 result file, in no namespace. It holds an optional fatal
 * error, one wrapped list of Order responses per order kind, and file-level attributes such as
 * version, generator, file name, times and counters. Protocol.CreateOutput fills the version,
 * generator, file name and start time. GetRepeatFile matches the management lists against input
 * orders by Id and Status. CreateProtocolReportForOutput reads FatalError and the three counters.
 */
using CALRAZO.Protocols.Solnonix_3_1.Schema.Common;
using System;
using System.Xml.Serialization;

namespace CALRAZO.Protocols.Solnonix_3_1.Schema.Output
{
    #region Klasy pomocnicze

    /// <summary>
    /// TimeStamp is written only when TimeStampSpecified is true, while started and processed
    /// always appear and hold default(DateTime) if never set.
    /// </summary>
    [XmlType(AnonymousType = true)]
    [XmlRoot(ElementName = "Output", Namespace = "", IsNullable = false)]
    [Serializable]
    public class SolnonixOutput
    {
        /// <summary>
        /// The default of 3.1 gives a directly constructed output a version; CreateOutput
        /// overwrites it with ProtocolInfo.Version.
        /// </summary>
        public SolnonixOutput()
        {
            Version = "3.1";
        }

        /// <remarks/>
        public Error FatalError { get; set; }

        /// <remarks/>
        [XmlArrayItem("Order", IsNullable = false)]
        public InformationManagementOrderResponse[] InformationManagement { get; set; }

        /// <remarks/>
        [XmlArrayItem("Order", IsNullable = false)]
        public MonitorConditionManagementOrderResponse[] MonitorConditionManagement { get; set; }

        /// <remarks/>
        [XmlArrayItem("Order", IsNullable = false)]
        public SearchManagementOrderResponse[] SearchManagement { get; set; }

        /// <remarks/>
        [XmlArrayItem("Order", IsNullable = false)]
        public IncognitoSearchManagementOrderResponse[] IncognitoSearchManagement { get; set; }

        /// <remarks/>
        [XmlAttribute("version")]
        public string Version { get; set; }

        /// <remarks/>
        [XmlAttribute("generator")]
        public string Generator { get; set; }

        /// <remarks/>
        [XmlAttribute("fileName")]
        public string FileName { get; set; }

        /// <remarks/>
        [XmlAttribute("timeStamp")]
        public System.DateTime TimeStamp { get; set; }

        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool TimeStampSpecified { get; set; }

        /// <remarks/>
        [XmlAttribute("started")]
        public System.DateTime Started { get; set; }

        /// <remarks/>
        [XmlAttribute("processed")]
        public System.DateTime Processed { get; set; }

        /// <remarks/>
        [XmlAttribute("orderCount")]
        public int OrderCount { get; set; }

        /// <remarks/>
        [XmlAttribute("successCount")]
        public int SuccessCount { get; set; }

        /// <remarks/>
        [XmlAttribute("failCount")]
        public int FailCount { get; set; }
    }
    #endregion
}
