/*
 * Lists monitor events inside a Result wrapper, one MonitorEvent element per entry, plus a
 * totalCount attribute kept as nonNegativeInteger text, which null omits.
 */
namespace CALRAZO.Protocols.Solnonix_3_2.Schema.Output
{
    using CALRAZO.Protocols.Solnonix_3_2.Schema.Common;
    using System;
    using System.Xml.Serialization;
    
    
    [Serializable()]
    [XmlType(AnonymousType = true)]
    public partial class MonitorEventResponse : GetMonitorEvents
    {
        [XmlArrayItem("MonitorEvent", IsNullable = false)]
        public MonitorEvent[] Result { get; set; }

        [XmlAttribute("totalCount", DataType = "nonNegativeInteger")]
        public string TotalCount { get; set; }
    }
}
