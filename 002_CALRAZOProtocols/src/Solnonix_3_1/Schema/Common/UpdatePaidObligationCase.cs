/*
 * Paid obligation case update made of a debtor, a wrapped list of Obligation entries, and a
 * showProvider attribute that is left out when it equals All.
 */
namespace CALRAZO.Protocols.Solnonix_3_1.Schema.Common
{
	using System;
	using System.ComponentModel;
	using System.Xml.Serialization;

	[Serializable()]
	public class UpdatePaidObligationCase
	{
		public PaidObligationDebtor Debtor { get; set; }
		[XmlArrayItem("Obligation", IsNullable = false)]
		public UpdatePaidObligation[] Obligations { get; set; }
		[XmlAttribute("showProvider")]
		[DefaultValue(ShowProviderEnum.All)]
		public ShowProviderEnum ShowProvider { get; set; }
	}
}
