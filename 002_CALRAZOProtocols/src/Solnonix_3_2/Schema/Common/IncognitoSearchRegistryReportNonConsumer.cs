/*
 * Non-consumer search key for registry reports. NonConsumerNumberSearchType, not the type of the
 * string value, decides whether Item becomes EuropeanTaxId or NonEuropeanNumber.
 */
using System.Xml.Serialization;

namespace CALRAZO.Protocols.Solnonix_3_2.Schema.Common
{
	public class IncognitoSearchRegistryReportNonConsumer
	{

		[System.Xml.Serialization.XmlElementAttribute("EuropeanTaxId", typeof(string))]
		[System.Xml.Serialization.XmlElementAttribute("NonEuropeanNumber", typeof(string))]
		[System.Xml.Serialization.XmlChoiceIdentifierAttribute("NonConsumerNumberSearchType")]
		public string Item { get; set; }

		/// <summary>
		/// Set this together with Item, because both elements hold strings.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public NonConsumerNumberSearchType NonConsumerNumberSearchType { get; set; }
	}
}
