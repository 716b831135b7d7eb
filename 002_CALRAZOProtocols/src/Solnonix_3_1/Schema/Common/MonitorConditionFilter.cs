/*
 * Filter for monitor condition queries by state, login name, number and date.
 */
namespace CALRAZO.Protocols.Solnonix_3_1.Schema.Common
{
	using System;
	using System.ComponentModel;
	using System.Xml.Serialization;

	[Serializable()]
	public class MonitorConditionFilter
	{
		public MonitorConditionFilter()
		{
			// Active starts true to match its DefaultValue, so only Active set to false is
			// written.
			Active = true;
		}
		[DefaultValue(true)]
		public bool Active { get; set; }
		/// <summary>
		/// Inactive is written only when InactiveSpecified is true.
		/// </summary>
		public bool Inactive { get; set; }
		[XmlIgnore]
		public bool InactiveSpecified { get; set; }
		public string LoginName { get; set; }
		public string Number { get; set; }
		public DateFilter Date { get; set; }
	}
}
