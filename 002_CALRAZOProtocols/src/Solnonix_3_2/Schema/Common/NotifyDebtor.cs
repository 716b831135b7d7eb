/*
 * Debtor notification settings: language, postal address, email, contact details and custom
 * name-value properties.
 */
using System.Xml.Serialization;

namespace CALRAZO.Protocols.Solnonix_3_2.Schema.Common
{
	using System.Xml.Serialization;

	[System.SerializableAttribute()]
	public class NotifyDebtor
	{
		public NotifyDebtor()
		{
			// No DefaultValue is declared, so notificationLanguage is always written, as PL unless
			// it is changed.
			this.NotificationLanguage = "PL";
		}

		[System.Xml.Serialization.XmlAttributeAttribute("notificationLanguage")]
		public string NotificationLanguage { get; set; }

		public NotificationAddress Address { get; set; }

		public string Email { get; set; }

		public ContactDetails ContactDetails { get; set; }

		[System.Xml.Serialization.XmlArrayItemAttribute("Property", IsNullable = false)]
		public PropertyType[] CustomProperties { get; set; }
	}
}
