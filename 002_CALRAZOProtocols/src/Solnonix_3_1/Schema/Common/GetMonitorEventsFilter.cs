/*
 * Filter for monitor event queries by date, login name, number and event types.
 */
namespace CALRAZO.Protocols.Solnonix_3_1.Schema.Common
{
	public class GetMonitorEventsFilter
	{
		public DateFilter Date { get; set; }
		/// <summary>
		/// Each event type is written as its own repeated EventType element, with no wrapper
		/// element.
		/// </summary>
		[System.Xml.Serialization.XmlElement("EventType")]
		public MonitorEventTypeEnum[] EventType { get; set; }
		public string LoginName { get; set; }
		public string Number { get; set; }
	}
}
