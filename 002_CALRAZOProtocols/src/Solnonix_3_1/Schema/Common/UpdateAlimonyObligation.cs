/*
 * Alimony obligation identified for update by ID and IDType attributes. IDType is left out while
 * it equals UserId, its constructor default.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace CALRAZO.Protocols.Solnonix_3_1.Schema.Common
{
	[Serializable()]
	public class UpdateAlimonyObligation : AlimonyObligation
	{
		public UpdateAlimonyObligation()
		{
			IdType = IdTypeEnum.UserId;
		}

		[XmlAttribute("ID")]
		public string Id { get; set; }

		[DefaultValue(IdTypeEnum.UserId)]
		[XmlAttribute("IDType")]
		public IdTypeEnum IdType { get; set; }
	}
}
