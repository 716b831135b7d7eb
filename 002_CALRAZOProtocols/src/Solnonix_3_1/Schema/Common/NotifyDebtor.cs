/*
 * Debtor notification details: a language attribute, an address, an email, contact details and
 * custom named properties.
 */
namespace CALRAZO.Protocols.Solnonix_3_1.Schema.Common
{
	using System;
	using System.Xml.Serialization;

	[Serializable()]
	public class NotifyDebtor
	{
		public NotifyDebtor() 
		{
			// Defaults to PL. With no DefaultValue, the notificationLanguage attribute is written
			// whenever it is non-null.
			NotificationLanguage = SupportedNotificationLanguages.POLISH;
		}

		[XmlAttribute("notificationLanguage")]
		public string NotificationLanguage { get; set; }
		public NotificationAddress Address { get; set; }
		public string Email { get; set; }
		public ContactDetails ContactDetails { get; set; }
		/// <summary>
		/// Properties are written inside a wrapper element, one Property element per entry.
		/// </summary>
		[XmlArrayItem("Property", IsNullable = false)]
		public PropertyType[] CustomProperties { get; set; }
	}
}
