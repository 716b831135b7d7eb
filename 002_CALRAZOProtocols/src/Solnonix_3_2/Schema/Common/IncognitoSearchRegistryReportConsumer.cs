/*
 * Consumer search key for registry reports. ConsumerNumberSearchType, not the type of the string
 * value, decides whether Item becomes NonPolishNumber or Pesel.
 */
using System.Xml.Serialization;

namespace CALRAZO.Protocols.Solnonix_3_2.Schema.Common
{
	public class IncognitoSearchRegistryReportConsumer
	{

		[System.Xml.Serialization.XmlElementAttribute("NonPolishNumber", typeof(string))]
		[System.Xml.Serialization.XmlElementAttribute("Pesel", typeof(string))]
		[System.Xml.Serialization.XmlChoiceIdentifierAttribute("ConsumerNumberSearchType")]
		public string Item { get; set; }

		/// <summary>
		/// Set this together with Item, because both elements hold strings.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public ConsumerNumberSearchType ConsumerNumberSearchType { get; set; }
	}
}
