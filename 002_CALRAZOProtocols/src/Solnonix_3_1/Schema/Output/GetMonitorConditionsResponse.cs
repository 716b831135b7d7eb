/*
 * Holds either an Error or a MonitorConditons element; that element name is matched exactly as
 * spelled here.
 */
using CALRAZO.Protocols.Solnonix_3_1.Schema.Common;
using System;
using System.Xml.Serialization;

namespace CALRAZO.Protocols.Solnonix_3_1.Schema.Output
{
    [XmlType(AnonymousType = true)]
    [Serializable]
    public class GetMonitorConditionsResponse
    {
        [XmlElement("Error", typeof(Error))]
        [XmlElement("MonitorConditons", typeof(MonitorConditionsResponse))]
        public object Item { get; set; }
    }
}
