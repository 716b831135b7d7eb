/*
 * Response carrying either an Error element or a MonitorEvents element, chosen by the type held in
 * Item.
 */
namespace CALRAZO.Protocols.Solnonix_3_2.Schema.Output
{
    using System;
    using System.Xml.Serialization;

    [Serializable]
    public class GetMonitorEventsResponse
    {
        [XmlElement("Error", typeof(Error))]
        [XmlElement("MonitorEvents", typeof(MonitorEventResponse))]
        public object Item { get; set; }
    }
}
