using FluentValidation;
using CALRAZO.Protocols.Solnonix_3_1.Schema.Common;
using System;
using System.Xml.Serialization;

namespace CALRAZO.Protocols.Solnonix_3_1.Schema.Input
{
	/// <remarks/>
	[Serializable]
	public class MonitorManagementOrder : OrderBase
	{
		/// <remarks/>
		[XmlElement("AddMonitorCondition", typeof(MonitorConditionManagement))]
		[XmlElement("GetEvents", typeof(GetMonitorEvents))]
		[XmlElement("GetMonitorConditions", typeof(GetMonitorConditions))]
		[XmlElement("StopMonitorCondition", typeof(StopMonitorCondition))]
		[XmlElement("UpdateMonitorCondition", typeof(MonitorConditionManagement))]
		[XmlChoiceIdentifier("MonitorManagementOrderType")]
		public object Item { get; set; }

		/// <remarks/>
		[XmlIgnore]
		public MonitorManagementOrderType MonitorManagementOrderType { get; set; }
	}

	/// <remarks/>
	public class MonitorManagementOrders
	{
		/// <remarks/>
		[XmlElement("Order")]
		public MonitorManagementOrder[] Order { get; set; }
	}
}
