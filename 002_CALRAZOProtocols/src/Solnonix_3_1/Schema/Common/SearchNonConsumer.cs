/*
 * Non-consumer search key holding one number whose element name comes from
 * NonConsumerNumberSearchType.
 */
namespace CALRAZO.Protocols.Solnonix_3_1.Schema.Common
{
	using System;
	using System.Xml.Serialization;

	[Serializable()]
	public class SearchNonConsumer
	{
		/// <summary>
		/// The enum value decides whether Item is written as EuropeanTaxId or as NonEuropeanNumber,
		/// so both properties must be set together.
		/// </summary>
		[XmlElement("EuropeanTaxId", typeof(string))]
		[XmlElement("NonEuropeanNumber", typeof(string))]
		[XmlChoiceIdentifier("NonConsumerNumberSearchType")]
		public string Item { get; set; }
		[XmlIgnore]
		public NonConsumerNumberSearchType NonConsumerNumberSearchType { get; set; }
	}
}
