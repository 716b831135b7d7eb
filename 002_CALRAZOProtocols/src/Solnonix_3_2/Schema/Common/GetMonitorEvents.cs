/*
 * Monitor event listing request made of the inherited Pager plus an event filter.
 */
namespace CALRAZO.Protocols.Solnonix_3_2.Schema.Common
{
	using System.Xml.Serialization;

	[System.SerializableAttribute()]
	public class GetMonitorEvents : GetInformationsBase
	{

		public GetMonitorEventsFilter Filter { get; set; }
	}
}
