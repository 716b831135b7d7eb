/*
 * Language codes for notificationLanguage: PL, which is the NotifyDebtor default, and EN.
 */
namespace CALRAZO.Protocols.Solnonix_3_1.Schema.Common
{
	public class SupportedNotificationLanguages
	{
		public const string POLISH = "PL";
		public const string ENGLISH = "EN";
	}
}
