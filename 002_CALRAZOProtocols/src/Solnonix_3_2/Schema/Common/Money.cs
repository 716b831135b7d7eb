/*
 * Amount written as element text, with its currency in a currency attribute.
 */
using System.ComponentModel;
using System.Xml.Serialization;

namespace CALRAZO.Protocols.Solnonix_3_2.Schema.Common
{
	using System.ComponentModel;
	using System.Xml.Serialization;

	[System.SerializableAttribute()]
	public class Money
	{
		public const string PolishCurrencyCode = "PLN";

		public Money()
		{
			// PLN matches DefaultValue, so the currency attribute is left out for PLN amounts.
			Currency = PolishCurrencyCode;
		}

		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "currency")]
		[DefaultValue(PolishCurrencyCode)]
		public string Currency { get; set; }

		[XmlText]
		public decimal Amount { get; set; }
	}
}
