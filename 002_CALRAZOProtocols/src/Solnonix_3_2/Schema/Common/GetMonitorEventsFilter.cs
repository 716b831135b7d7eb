/*
 * Filter for monitor events by date range, event types, login name and number.
 */
namespace CALRAZO.Protocols.Solnonix_3_2.Schema.Common
{
	using System.Xml.Serialization;

	public class GetMonitorEventsFilter
	{

		public DateFilter Date { get; set; }

		/// <summary>
		/// Written as repeated EventType elements with no wrapper element.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("EventType")]
		public MonitorEventTypeEnum[] EventType { get; set; }
		
		public string LoginName { get; set; }

		public string Number { get; set; }
	}
}
