using System;

namespace CALRAZO.Protocols.Solnonix_3_2.Schema.Common
{
	/// <summary>
	/// These are values for NotifyDebtor.NotificationLanguage.
	/// </summary>
	public class SupportedNotificationLanguages
	{
		/// <summary>
		/// Object in polish language
		/// </summary>
		public const string POLISH = "PL";

		/// <summary>
		/// Object in english language
		/// </summary>
		public const string ENGLISH = "EN";
	}
}
