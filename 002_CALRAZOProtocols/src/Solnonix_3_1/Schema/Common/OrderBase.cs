/*
 * Base order carrying only an ID attribute. XmlInclude lets the listed input and output order
 * types appear wherever OrderBase is declared.
 */
namespace CALRAZO.Protocols.Solnonix_3_1.Schema.Common
{
	using System;
	using System.Xml.Serialization;

	[Serializable()]
	[XmlInclude(typeof(Input.SearchManagementOrder))]
	[XmlInclude(typeof(Input.MonitorManagementOrder))]
	[XmlInclude(typeof(Input.InformationManagementOrder))]
	[XmlInclude(typeof(Output.OrderResponse))]
	[XmlInclude(typeof(Output.ProcessSnapshotInformationManagementOrder))]
	public class OrderBase
	{
		[XmlAttribute("ID")]
		public string Id { get; set; }
	}
}
