/*
 * Anonymous XML type that reuses GetMonitorEvents unchanged and adds no members.
 */
using CALRAZO.Protocols.Solnonix_3_1.Schema.Common;
using System;
using System.Xml.Serialization;

namespace CALRAZO.Protocols.Solnonix_3_1.Schema.Output
{
    [Serializable]
    [XmlType(AnonymousType = true)]
    public class MonitorEventResponse : GetMonitorEvents
    {
    }
}
