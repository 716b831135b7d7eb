/*
 * Root Input element of a request batch, in no namespace. Item holds one of four order groups, and
 * its runtime type decides the element name. Root attributes carry version, generator, file name
 * and an optional time stamp.
 */
namespace CALRAZO.Protocols.Solnonix_3_2.Schema
{
    using CALRAZO.Protocols.Solnonix_3_2.Schema.Input;
    using System;
    using System.Xml.Serialization;

    [Serializable]
    [XmlType(AnonymousType = true)]
    [XmlRoot(ElementName = "Input", Namespace = "", IsNullable = false)]
    public class SolnonixInput
    {
        public SolnonixInput()
        {
            // New requests default to 3.2; deserialized files replace the default with their own
            // version attribute.
            Version = "3.2";
        }

        [XmlElement("InformationManagement", typeof(InformationManagementOrders))]
        [XmlElement("MonitorConditionManagement", typeof(MonitorManagementOrders))]
        [XmlElement("SearchManagement", typeof(SearchManagementOrders))]
        [XmlElement("IncognitoSearchManagement", typeof(IncognitoSearchManagementOrders))]
        public object Item { get; set; }

        [XmlAttribute("version")]
        public string Version { get; set; }

        [XmlAttribute("generator")]
        public string Generator { get; set; }

        [XmlAttribute("fileName")]
        public string FileName { get; set; }

        [XmlAttribute("timeStamp")]
        public System.DateTime TimeStamp { get; set; }

        /// <summary>
        /// timeStamp is written only when this flag is true.
        /// </summary>
        [XmlIgnore]
        public bool TimeStampSpecified { get; set; }
    }
}
