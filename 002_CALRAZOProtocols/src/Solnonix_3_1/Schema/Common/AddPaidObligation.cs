using System;
using System.Xml.Serialization;

namespace CALRAZO.Protocols.Solnonix_3_1.Schema.Common
{
	/// <remarks/>
	[Serializable]
	public class AddPaidObligation : PaidObligation
	{
		/// <remarks/>
		[XmlAttribute("userID")]
		public string UserId { get; set; }
	}
}
