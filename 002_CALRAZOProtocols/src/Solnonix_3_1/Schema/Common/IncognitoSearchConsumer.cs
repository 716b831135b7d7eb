/*
 * Consumer search key holding one number whose element name comes from ConsumerNumberSearchType.
 */
namespace CALRAZO.Protocols.Solnonix_3_1.Schema.Common
{
	using System.Xml.Serialization;

	public class IncognitoSearchConsumer
	{
		/// <summary>
		/// The serializer writes Item under the element named by the enum value, so Item and
		/// ConsumerNumberSearchType must be set together.
		/// </summary>
		[XmlElement("NonPolishNumber", typeof(string))]
		[XmlElement("Pesel", typeof(string))]
		[XmlChoiceIdentifier("ConsumerNumberSearchType")]
		public string Item { get; set; }

		[XmlIgnore]
		public ConsumerNumberSearchType ConsumerNumberSearchType { get; set; }
	}
}
