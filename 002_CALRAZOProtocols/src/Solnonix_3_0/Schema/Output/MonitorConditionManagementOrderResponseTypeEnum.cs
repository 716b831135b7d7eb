using System;
using System.Xml.Serialization;

namespace CALRAZO.Protocols.Solnonix_3_0.Schema.Output
{
    /// <remarks/>
    [Serializable]
    [XmlType(IncludeInSchema = false)]
    public enum MonitorConditionManagementOrderResponseTypeEnum
    {
        /// <remarks/>
        AddMonitorCondition,

        /// <remarks/>
        ChangeMonitorConditionOwner,

        /// <remarks/>
        CheckEvents,

        /// <remarks/>
        GetMonitorConditions,

        /// <remarks/>
        RemoveMonitorCondition,

        /// <remarks/>
        StopMonitorCondition,

        /// <remarks/>
        UpdateMonitorCondition,
    }
}
