/*
 * Holds an amount written as element text, with a currency attribute.
 */
namespace CALRAZO.Protocols.Solnonix_3_1.Schema.Common
{
	using System;
	using System.ComponentModel;
	using System.Xml.Serialization;

	[Serializable()]
	public class Money
	{
		public const string PolishCurrencyCode = "PLN";
		
		public Money() 
		{
			// PLN matches the DefaultValue, so the currency attribute appears only for other
			// currencies, and reading XML without it keeps PLN.
			Currency = PolishCurrencyCode;
		}

		[XmlAttribute(AttributeName = "currency")]
		[DefaultValue(PolishCurrencyCode)]
		public string Currency { get; set; }
		[XmlText]
		public decimal Amount { get; set; }
	}
}
