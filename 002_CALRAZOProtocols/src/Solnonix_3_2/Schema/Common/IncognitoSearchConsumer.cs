/*
 * Consumer search key. Both choices are strings, so ConsumerNumberSearchType, not the value's
 * type, decides whether Item is written as NonPolishNumber or Pesel.
 */
namespace CALRAZO.Protocols.Solnonix_3_2.Schema.Common
{
	using System.Xml.Serialization;

	public class IncognitoSearchConsumer
	{

		[System.Xml.Serialization.XmlElementAttribute("NonPolishNumber", typeof(string))]
		[System.Xml.Serialization.XmlElementAttribute("Pesel", typeof(string))]
		[System.Xml.Serialization.XmlChoiceIdentifierAttribute("ConsumerNumberSearchType")]
		public string Item { get; set; }

		/// <summary>
		/// Set this together with Item; it is the only thing that selects the element name.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public ConsumerNumberSearchType ConsumerNumberSearchType { get; set; }
	}
}
