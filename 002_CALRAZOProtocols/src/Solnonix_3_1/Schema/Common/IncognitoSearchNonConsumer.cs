/*
 * Non-consumer search key holding one number whose element name comes from
 * NonConsumerNumberSearchType.
 */
namespace CALRAZO.Protocols.Solnonix_3_1.Schema.Common
{
	using System.Xml.Serialization;

	public class IncognitoSearchNonConsumer
	{
		/// <summary>
		/// The serializer writes Item as EuropeanTaxId or NonEuropeanNumber according to the enum
		/// value, so Item and NonConsumerNumberSearchType must be set together.
		/// </summary>
		[XmlElement("EuropeanTaxId", typeof(string))]
		[XmlElement("NonEuropeanNumber", typeof(string))]
		[XmlChoiceIdentifier("NonConsumerNumberSearchType")]
		public string Item { get; set; }

		[XmlIgnore]
		public NonConsumerNumberSearchType NonConsumerNumberSearchType { get; set; }
	}
}
