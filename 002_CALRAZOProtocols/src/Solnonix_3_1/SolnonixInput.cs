/*
 * The root Input element with no namespace. It holds exactly one of four order collections
 * (information, monitor-condition, search or incognito-search management), each an array of Order
 * elements whose Item kind is recorded in a choice-identifier enum. The attributes give version,
 * generator, file name, and a timestamp that is written only when TimeStampSpecified is true.
 */
using FluentValidation;
using CALRAZO.Protocols.Solnonix_3_1.Schema.Common;
using CALRAZO.Protocols.Solnonix_3_1.Schema.Input;
using System;
using System.Xml.Serialization;

namespace CALRAZO.Protocols.Solnonix_3_1.Schema.Input
{
    /// <remarks/>
    [Serializable]
    [XmlType(AnonymousType = true)]
    [XmlRoot(ElementName = "Input", Namespace = "", IsNullable = false)]
    public class SolnonixInput
    {
        /// <summary>
        /// The constructor runs before the root attributes are read.
        /// </summary>
        public SolnonixInput()
        {
            // Version has no DefaultValue, so 3.1 is always written when non-null. An input
            // without a version attribute still reads back as 3.1.
            this.Version = "3.1";
        }

        /// <remarks/>
        [XmlElement("InformationManagement", typeof(InformationManagementOrders))]
        [XmlElement("MonitorConditionManagement", typeof(MonitorManagementOrders))]
        [XmlElement("SearchManagement", typeof(SearchManagementOrders))]
        [XmlElement("IncognitoSearchManagement", typeof(IncognitoSearchManagementOrders))]
        public object Item { get; set; }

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
        public DateTime TimeStamp { get; set; }

        /// <remarks/>
        [XmlIgnore]
        public bool TimeStampSpecified { get; set; }
    }
}
