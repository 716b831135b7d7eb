/*
 * Non-consumer search key. Both choices are strings, so NonConsumerNumberSearchType decides
 * whether Item is written as EuropeanTaxId or NonEuropeanNumber.
 */
namespace CALRAZO.Protocols.Solnonix_3_2.Schema.Common
{
	using System.Xml.Serialization;

	public class IncognitoSearchNonConsumer
	{

		[System.Xml.Serialization.XmlElementAttribute("EuropeanTaxId", typeof(string))]
		[System.Xml.Serialization.XmlElementAttribute("NonEuropeanNumber", typeof(string))]
		[System.Xml.Serialization.XmlChoiceIdentifierAttribute("NonConsumerNumberSearchType")]
		public string Item { get; set; }

		/// <summary>
		/// Set this together with Item; it is the only thing that selects the element name.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public NonConsumerNumberSearchType NonConsumerNumberSearchType { get; set; }
	}
}
