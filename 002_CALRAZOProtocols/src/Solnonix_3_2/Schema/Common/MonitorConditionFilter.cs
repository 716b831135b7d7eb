/*
 * Filter over monitor conditions by active and inactive flags, login name, number and date range.
 */
using System.ComponentModel;
using System.Xml.Serialization;

namespace CALRAZO.Protocols.Solnonix_3_2.Schema.Common
{
	using System.Xml.Serialization;

	[System.SerializableAttribute()]
	public class MonitorConditionFilter
	{
		public MonitorConditionFilter()
		{
			// True equals DefaultValue, so Active is written only when it is false.
			Active = true;
		}

		[System.ComponentModel.DefaultValueAttribute(true)]
		public bool Active { get; set; }

		public bool Inactive { get; set; }

		/// <summary>
		/// Inactive is written only when the caller sets this flag to true.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool InactiveSpecified { get; set; }

		public string LoginName { get; set; }

		public string Number { get; set; }

		public DateFilter Date { get; set; }
	}
}
