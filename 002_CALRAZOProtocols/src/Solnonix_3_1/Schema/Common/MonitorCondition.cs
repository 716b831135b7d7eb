/*
 * Monitor condition: a non-consumer number watched from DateFrom, optionally until DateTo, with a
 * description and a notification type. XmlInclude admits the input and output subtypes.
 */
namespace CALRAZO.Protocols.Solnonix_3_1.Schema.Common
{
	using System;
	using System.Xml.Serialization;

	[Serializable()]
	[XmlInclude(typeof(Schema.Output.MonitorConditionResponse))]
	[XmlInclude(typeof(Schema.Input.MonitorConditionManagement))]
	public class MonitorCondition
	{
		public NonConsumerIdentityNumber Number { get; set; }
		[XmlElement(DataType = "date")]
		public DateTime DateFrom { get; set; }
		/// <summary>
		/// DateTo is written only when DateToSpecified is true, whereas DateFrom is always written.
		/// </summary>
		[XmlElement(DataType = "date")]
		public DateTime DateTo { get; set; }
		[XmlIgnore]
		public bool DateToSpecified { get; set; }
		public string Description { get; set; }
		public MonitorNotificationType MonitorNotificationType { get; set; }
	}
}
