/*
 * Consumer search key made of one number and an authorization date.
 */
namespace CALRAZO.Protocols.Solnonix_3_1.Schema.Common
{
	using System;
	using System.Xml.Serialization;

	[Serializable()]
	public class SearchConsumer
	{
		/// <summary>
		/// ConsumerNumberSearchType decides whether Item is written as NonPolishNumber or as Pesel,
		/// so both properties must be set together.
		/// </summary>
		[XmlElement("NonPolishNumber", typeof(string))]
		[XmlElement("Pesel", typeof(string))]
		[XmlChoiceIdentifier("ConsumerNumberSearchType")]
		public string Item { get; set; }
		[XmlIgnore]
		public ConsumerNumberSearchType ConsumerNumberSearchType { get; set; }
		[XmlElement(DataType = "date")]
		public DateTime AuthorizationDate { get; set; }
	}
}
