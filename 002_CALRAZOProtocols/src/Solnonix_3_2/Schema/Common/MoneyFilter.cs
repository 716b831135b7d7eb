/*
 * Optional amount range and currency. Each element is written only when its Specified flag is
 * true.
 */
namespace CALRAZO.Protocols.Solnonix_3_2.Schema.Common
{
	using System.Xml.Serialization;

	[System.SerializableAttribute()]
	public class MoneyFilter
	{
		public decimal AmountFrom { get; set; }

		/// <summary>
		/// Callers set this by hand; while it is false, AmountFrom is not written even when it is
		/// nonzero.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool AmountFromSpecified { get; set; }

		public decimal AmountTo { get; set; }

		[XmlIgnore]
		public bool AmountToSpecified { get; set; }

		public string Currency { get; set; }

		[XmlIgnore]
		public bool CurrencySpecified { get; set; }
	}
}
