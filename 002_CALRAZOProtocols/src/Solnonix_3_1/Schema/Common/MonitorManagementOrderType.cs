using System;
using System.Xml.Serialization;

namespace CALRAZO.Protocols.Solnonix_3_1.Schema.Common
{
    /// <remarks/>
    [Serializable]
    [XmlType(IncludeInSchema = false)]
    public enum MonitorManagementOrderType
    {
        /// <remarks/>
        AddMonitorCondition,

        /// <remarks/>
        GetEvents,

        /// <remarks/>
        GetMonitorConditions,

        /// <remarks/>
        StopMonitorCondition,

        /// <remarks/>
        UpdateMonitorCondition,
    }
}
