/*
 * Monitor condition listing request that combines the inherited Pager with a
 * MonitorConditionFilter.
 */
using CALRAZO.Protocols.Solnonix_3_2.Schema.Output;
using System.Xml.Serialization;

namespace CALRAZO.Protocols.Solnonix_3_2.Schema.Common
{
	using System.Xml.Serialization;

	[System.SerializableAttribute()]
	public class GetMonitorConditions : GetInformationsBase
	{
		public MonitorConditionFilter Filter { get; set; }
	}
}
