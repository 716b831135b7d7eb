/*
 * Defines the three debtor type codes and collects them in Codes, which the static constructor
 * fills once.
 */
using System.Collections.Generic;

namespace CALRAZO.Protocols.Warren_1_0.Entity
{
	public class DebtorType
	{
		public const string Consumer = "CM";
		public const string LegalPerson = "LP";
		public const string Entrepreneur = "EN";

		public static IList<string> Codes { get; set; }

		static DebtorType()
		{
			Codes = new List<string>
			{
				Consumer,
				LegalPerson,
				Entrepreneur
			};
		}
	}
}
