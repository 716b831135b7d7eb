/*
 * Carries the result of a monitor-condition order: the inherited status plus one payload whose
 * element name identifies the operation.
 */
namespace CALRAZO.Protocols.Solnonix_3_2.Schema.Output
{
    using CALRAZO.Protocols.Solnonix_3_2.Schema.Common;
    using System;
    using System.Xml.Serialization;
    
    
    [Serializable()]
    [XmlType(AnonymousType = true)]
    public partial class MonitorConditionManagementOrderResponse : OrderResponse
    {
        /// <summary>
        /// AddMonitorCondition, StopMonitorCondition and UpdateMonitorCondition share
        /// MonitorManagementResponse, so MonitorConditionManagementOrderResponseType must name the
        /// element to write. It is set from the element on read.
        /// </summary>
        [XmlElement("AddMonitorCondition", typeof(MonitorManagementResponse))]
        [XmlElement("GetEvents", typeof(GetMonitorEventsResponse))]
        [XmlElement("GetMonitorConditions", typeof(GetMonitorConditionsResponse))]
        [XmlElement("StopMonitorCondition", typeof(MonitorManagementResponse))]
        [XmlElement("UpdateMonitorCondition", typeof(MonitorManagementResponse))]
        [XmlChoiceIdentifier("MonitorConditionManagementOrderResponseType")]
        public object Item { get; set; }

        [XmlIgnore()]
        public MonitorManagementOrderType MonitorConditionManagementOrderResponseType { get; set; }
    }
}
