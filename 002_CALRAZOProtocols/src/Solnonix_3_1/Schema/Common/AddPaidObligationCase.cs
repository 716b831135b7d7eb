/*
 * Models a paid-obligation case: its debtor, a list of paid obligations written as Obligation
 * children inside an Obligations wrapper, and a showProvider enum attribute.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace CALRAZO.Protocols.Solnonix_3_1.Schema.Common
{
	/// <remarks/>
	[Serializable]
	public class AddPaidObligationCase
	{
		/// <summary>
		/// XmlSerializer needs this constructor, and it fixes the attribute default before reading.
		/// </summary>
		public AddPaidObligationCase()
		{
			// Matches DefaultValue(All), so an absent showProvider reads back as All, and All is
			// left out when writing.
			this.ShowProvider = ShowProviderEnum.All;
		}

		/// <remarks/>
		public PaidObligationDebtor Debtor { get; set; }

		/// <remarks/>
		[XmlArrayItem("Obligation", IsNullable = false)]
		public AddPaidObligation[] Obligations { get; set; }

		/// <remarks/>
		[XmlAttribute("showProvider")]
		[DefaultValue(ShowProviderEnum.All)]
		public ShowProviderEnum ShowProvider { get; set; }
	}
}
