/*
 * Paid obligation with ID and IDType attributes for update. IDType starts as UserId, matching its
 * DefaultValue, so it is left out while unchanged.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace CALRAZO.Protocols.Solnonix_3_1.Schema.Common
{
	[Serializable()]
	public class UpdatePaidObligation : PaidObligation
	{
		public UpdatePaidObligation()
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
