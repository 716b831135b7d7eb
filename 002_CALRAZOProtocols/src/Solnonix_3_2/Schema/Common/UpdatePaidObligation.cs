/*
 * Paid obligation addressed for update by ID and IDType attributes.
 */
using System.Xml.Serialization;
using System.ComponentModel;

namespace CALRAZO.Protocols.Solnonix_3_2.Schema.Common
{
	using System.Xml.Serialization;
	using System;
	using System.ComponentModel;

	[System.SerializableAttribute()]
	public class UpdatePaidObligation : PaidObligation
	{
		public UpdatePaidObligation()
		{
			// UserId matches DefaultValue, so the IDType attribute is written only when a
			// different kind is chosen.
			this.IdType = IdTypeEnum.UserId;
		}

		[System.Xml.Serialization.XmlAttributeAttribute("ID")]
		public string Id { get; set; }

		[System.Xml.Serialization.XmlAttributeAttribute("IDType")]
		[DefaultValue(Common.IdTypeEnum.UserId)]
		public IdTypeEnum IdType { get; set; }
	}
}
