/*
 * Non-consumer search key. Both choices are strings, so NonConsumerNumberSearchType, not the
 * value's type, decides whether Item is written as EuropeanTaxId or NonEuropeanNumber.
 */
namespace CALRAZO.Protocols.Solnonix_3_2.Schema.Common
{
	using System.Xml.Serialization;

	[System.SerializableAttribute()]
	public class SearchNonConsumer
	{

		[System.Xml.Serialization.XmlElementAttribute("EuropeanTaxId", typeof(string))]
		[System.Xml.Serialization.XmlElementAttribute("NonEuropeanNumber", typeof(string))]
		[System.Xml.Serialization.XmlChoiceIdentifierAttribute("NonConsumerNumberSearchType")]
		public string Item { get; set; }

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public NonConsumerNumberSearchType NonConsumerNumberSearchType { get; set; }
	}
}
