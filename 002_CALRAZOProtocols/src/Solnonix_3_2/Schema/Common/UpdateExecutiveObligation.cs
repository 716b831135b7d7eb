/*
 * Executive obligation addressed for update by ID and IDType attributes.
 */
using CALRAZO.Protocols.Solnonix_3_2.Schema.Input;

namespace CALRAZO.Protocols.Solnonix_3_2.Schema.Common
{
	using System.Xml.Serialization;
	using System;

	[System.SerializableAttribute()]
	public class UpdateExecutiveObligation : ExecutiveObligation
	{
		public UpdateExecutiveObligation()
		{
			// No DefaultValue is declared here, so IDType is always written, as UserId unless it
			// is changed.
			this.IdType = IdTypeEnum.UserId;
		}

		[System.Xml.Serialization.XmlAttributeAttribute("ID")]
		public string Id { get; set; }

		[System.Xml.Serialization.XmlAttributeAttribute("IDType")]
		public IdTypeEnum IdType { get; set; }
	}
}
