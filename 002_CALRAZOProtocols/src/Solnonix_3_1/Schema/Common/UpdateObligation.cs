/*
 * Obligation with ID and IDType attributes for update. IDType starts as UserId and is left out
 * while it keeps that value.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace CALRAZO.Protocols.Solnonix_3_1.Schema.Common
{
	[Serializable()]
	public class UpdateObligation : Obligation
	{
		public UpdateObligation()
		{
			IdType = IdTypeEnum.UserId;
		}
		[XmlAttribute("ID")]
		public string Id { get; set; }
		[XmlAttribute("IDType")]
		[DefaultValue(IdTypeEnum.UserId)]
		public IdTypeEnum IdType { get; set; }
	}
}
