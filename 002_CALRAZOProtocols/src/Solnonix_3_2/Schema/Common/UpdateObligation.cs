/*
 * Obligation addressed for update by ID and IDType attributes.
 */
using System.ComponentModel;
using System.Xml.Serialization;

namespace CALRAZO.Protocols.Solnonix_3_2.Schema.Common
{
	using System.Xml.Serialization;
	using System;

	[System.SerializableAttribute()]
	public class UpdateObligation : Obligation
	{
		public UpdateObligation()
		{
			// UserId matches DefaultValue, so IDType is left out of the XML unless another kind is
			// set.
			this.IdType = IdTypeEnum.UserId;
		}

		[System.Xml.Serialization.XmlAttributeAttribute("ID")]
		public string Id { get; set; }

		[System.Xml.Serialization.XmlAttributeAttribute("IDType")]
		[DefaultValue(Common.IdTypeEnum.UserId)]
		public IdTypeEnum IdType { get; set; }
	}
}
