/*
 * Paged query for monitor conditions, narrowed by a MonitorConditionFilter.
 */
namespace CALRAZO.Protocols.Solnonix_3_1.Schema.Common
{
	using System;

	[Serializable()]
	public class GetMonitorConditions : GetInformationsBase
	{
		public MonitorConditionFilter Filter { get; set; }
	}
}
