/*
 * Consumer key for a registry report search; it holds one number whose element name comes from
 * ConsumerNumberSearchType.
 */
namespace CALRAZO.Protocols.Solnonix_3_1.Schema.Common
{
	using System.Xml.Serialization;

	public class IncognitoSearchRegistryReportConsumer
	{
		/// <summary>
		/// The enum value decides whether Item is written as NonPolishNumber or as Pesel, so both
		/// properties must be set together.
		/// </summary>
		[XmlElement("NonPolishNumber", typeof(string))]
		[XmlElement("Pesel", typeof(string))]
		[XmlChoiceIdentifier("ConsumerNumberSearchType")]
		public string Item { get; set; }
		[XmlIgnore]
		public ConsumerNumberSearchType ConsumerNumberSearchType { get; set; }
	}
}
