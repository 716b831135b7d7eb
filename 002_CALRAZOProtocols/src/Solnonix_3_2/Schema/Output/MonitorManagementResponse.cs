/*
 * Result of adding, updating or stopping a monitor condition. Either field may be null, and a null
 * field writes no element.
 */
namespace CALRAZO.Protocols.Solnonix_3_2.Schema.Output
{
    using System;
    using System.Xml.Serialization;
    
    
    [Serializable()]
    public partial class MonitorManagementResponse
    {
        [XmlElement("Error")]
        public Error Error { get; set; }

        [XmlElement("MonitorCondition")]
        public MonitorConditionResponse MonitorCondition { get; set; }
    }
}
