/*
 * Amount range and currency filter in which each part is sent only when its Specified flag is
 * true.
 */
namespace CALRAZO.Protocols.Solnonix_3_1.Schema.Common
{
	using System;
	using System.Xml.Serialization;

	[Serializable()]
	public class MoneyFilter
	{
		public decimal AmountFrom { get; set; }
		[XmlIgnore]
		public bool AmountFromSpecified { get; set; }
		public decimal AmountTo { get; set; }
		[XmlIgnore]
		public bool AmountToSpecified { get; set; }
		/// <summary>
		/// A Currency that has been set is still left out unless CurrencySpecified is true.
		/// </summary>
		public string Currency { get; set; }
		[XmlIgnore]
		public bool CurrencySpecified { get; set; }
	}
}
