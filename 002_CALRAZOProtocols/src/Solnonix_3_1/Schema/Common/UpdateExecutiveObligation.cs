/*
 * Executive obligation with ID and IDType attributes for update. With no DefaultValue, IDType is
 * written even when it is UserId.
 */
using System;
using System.Xml.Serialization;

namespace CALRAZO.Protocols.Solnonix_3_1.Schema.Common
{
	[Serializable()]
	public class UpdateExecutiveObligation : ExecutiveObligation
	{
		public UpdateExecutiveObligation()
		{
			IdType = IdTypeEnum.UserId;
		}
		[XmlAttribute("ID")]
		public string Id { get; set; }
		[XmlAttribute("IDType")]
		public IdTypeEnum IdType { get; set; }
	}
}
