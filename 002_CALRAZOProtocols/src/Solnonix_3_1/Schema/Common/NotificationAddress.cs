/*
 * Address for notifications that adds a type attribute, defaulting to Regular.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace CALRAZO.Protocols.Solnonix_3_1.Schema.Common
{
	/// <remarks/>
	[Serializable]
	public class NotificationAddress : Address
	{
		public NotificationAddress()
		{
			// Matches the DefaultValue, so a Regular type is left out of the XML.
			this.Type = AddressTypeEnum.Regular;
		}

		/// <remarks/>
		[XmlAttribute("type")]
		[DefaultValue(AddressTypeEnum.Regular)]
		public AddressTypeEnum Type { get; set; }
	}
}
