/*
 * Monitoring condition on a non-consumer number, with start and end dates, a description and a
 * notification type. XmlInclude registers the response and management subclasses.
 */
using CALRAZO.Protocols.Solnonix_3_2.Schema.Input;
using CALRAZO.Protocols.Solnonix_3_2.Schema.Output;
using System.Xml.Serialization;

namespace CALRAZO.Protocols.Solnonix_3_2.Schema.Common
{
	using System;
	using System.Xml.Serialization;

	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(MonitorConditionResponse))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(MonitorConditionManagement))]
	public class MonitorCondition
	{

		public NonConsumerIdentityNumber Number { get; set; }

		/// <summary>
		/// DateFrom has no Specified partner, so it is always written.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
		public DateTime DateFrom { get; set; }

		[System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
		public DateTime DateTo { get; set; }

		/// <summary>
		/// Derived from DateTo, so the end date is left out of the XML while it equals
		/// DateTime.MinValue.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool DateToSpecified => DateTo != default(DateTime);

		public string Description { get; set; }

		public MonitorNotificationType MonitorNotificationType { get; set; }
	}
}
