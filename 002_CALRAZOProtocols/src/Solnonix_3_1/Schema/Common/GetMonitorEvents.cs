/*
 * Paged query for monitor events, narrowed by a GetMonitorEventsFilter.
 */
namespace CALRAZO.Protocols.Solnonix_3_1.Schema.Common
{
	using System;

	[Serializable()]
	public class GetMonitorEvents : GetInformationsBase
	{
		public GetMonitorEventsFilter Filter { get; set; }
	}
}
