/*
 * The ChangeInformationOwner request: the inherited entity reference plus a LoginName element and
 * a verifyResult attribute.
 */
using FluentValidation;
using CALRAZO.Protocols.Solnonix_3_1.Schema.Common;
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace CALRAZO.Protocols.Solnonix_3_1.Schema.Input
{
	/// <remarks/>
	[Serializable]
	public class ChangeOwner : EntityManagement
	{
		/// <summary>
		/// The constructor runs before attribute reading.
		/// </summary>
		public ChangeOwner()
		{
			// Matches DefaultValue(false), so a false value is left out when writing.
			this.VerifyResult = false;
		}

		/// <remarks/>
		public string LoginName { get; set; }

		/// <remarks/>
		[XmlAttribute("verifyResult")]
		[DefaultValue(false)]
		public bool VerifyResult { get; set; }
	}
}
