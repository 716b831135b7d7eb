/*
 * Response carrying either an Error or the monitor conditions. The conditions use the element name
 * MonitorConditons, so readers must match that exact spelling.
 */
namespace CALRAZO.Protocols.Solnonix_3_2.Schema.Output
{
    using System;
    using System.Xml.Serialization;

    [Serializable]
    [XmlType(AnonymousType = true)]
    public class GetMonitorConditionsResponse
    {
        [XmlElement("Error", typeof(Error))]
        [XmlElement("MonitorConditons", typeof(MonitorConditionsResponse))]
        public object Item { get; set; }
    }
}
