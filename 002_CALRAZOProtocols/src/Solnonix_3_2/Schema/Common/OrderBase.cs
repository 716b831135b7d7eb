/*
 * Base for order messages that carries only an ID attribute. XmlInclude registers the search,
 * monitor, information and snapshot management orders and the order response, so XmlSerializer
 * accepts them wherever OrderBase is declared.
 */
using System;
using CALRAZO.Protocols.Solnonix_3_2.Schema.Input;
using CALRAZO.Protocols.Solnonix_3_2.Schema.Output;

namespace CALRAZO.Protocols.Solnonix_3_2.Schema.Common
{
	using System.Xml.Serialization;

	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(SearchManagementOrder))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(MonitorManagementOrder))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(InformationManagementOrder))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(OrderResponse))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(ProcessSnapshotInformationManagementOrder))]
	public class OrderBase
	{

		[System.Xml.Serialization.XmlAttributeAttribute("ID")]
		public string Id { get; set; }
	}
}
