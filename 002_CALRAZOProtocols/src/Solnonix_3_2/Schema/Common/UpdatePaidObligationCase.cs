/*
 * Paid-obligation case update: a debtor, a wrapped list of Obligation elements and a showProvider
 * attribute.
 */
using System.ComponentModel;
using System.Xml.Serialization;

namespace CALRAZO.Protocols.Solnonix_3_2.Schema.Common
{
	using System.Xml.Serialization;

	[System.SerializableAttribute()]
	public class UpdatePaidObligationCase
	{
		public PaidObligationDebtor Debtor { get; set; }

		[System.Xml.Serialization.XmlArrayItemAttribute("Obligation", IsNullable = false)]
		public UpdatePaidObligation[] Obligations { get; set; }

		/// <summary>
		/// No constructor sets this, so it starts at the enum's default value. It is written only
		/// when that value differs from All.
		/// </summary>
		[System.Xml.Serialization.XmlAttributeAttribute("showProvider")]
		[System.ComponentModel.DefaultValueAttribute(ShowProviderEnum.All)]
		public ShowProviderEnum ShowProvider { get; set; }
	}
}
