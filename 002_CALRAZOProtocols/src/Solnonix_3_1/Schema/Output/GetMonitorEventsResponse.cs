/*
 * Holds either an Error or a MonitorEvents element, told apart by element name.
 */
using System;
using System.Xml.Serialization;

namespace CALRAZO.Protocols.Solnonix_3_1.Schema.Output
{
    [Serializable]
    public class GetMonitorEventsResponse
    {
        [XmlElement("Error", typeof(Error))]
        [XmlElement("MonitorEvents", typeof(MonitorEventResponse))]
        public object Item { get; set; }
    }
}
