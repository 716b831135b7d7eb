/*
 * Root <Input> element with no namespace. It carries the InformationManagement order list as its
 * only child type, and file metadata as attributes.
 */
using System;
using System.Xml.Serialization;
using CALRAZO.Protocols.Norrilia_1_0.Schema.Input;

namespace CALRAZO.Protocols.Norrilia_1_0.Schema
{
    [Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(ElementName = "Input", Namespace = "", IsNullable = false)]
    public class NorriliaInput
    {
        /// <summary>
        /// The default version holds for objects built in code. When reading, a version attribute
        /// in the document overwrites it.
        /// </summary>
        public NorriliaInput()
        {
            Version = "1.0";
        }

        /// <summary>
        /// GetRepeatFile and CreateProtocolReportForInput act only when this holds an
        /// InformationManagementOrders instance.
        /// </summary>
        [XmlElement("InformationManagement", typeof (InformationManagementOrders))]
        public object Item { get; set; }

        [XmlAttribute("version")]
        public string Version { get; set; }

        [XmlAttribute("generator")]
        public string Generator { get; set; }

        [XmlAttribute("fileName")]
        public string FileName { get; set; }

        /// <summary>
        /// Non-nullable, with no Specified flag, so timeStamp is always written, even when it was
        /// never set.
        /// </summary>
        [XmlAttribute("timeStamp")]
        public System.DateTime TimeStamp { get; set; }

        [XmlAttribute("applicationSourceName")]
        public string ApplicationSourceName { get; set; }
    }
}
