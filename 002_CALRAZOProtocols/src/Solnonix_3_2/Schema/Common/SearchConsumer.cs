/*
 * Consumer search key with an authorization date. The element name for Item comes from
 * ConsumerNumberSearchType.
 */
using System.Xml.Serialization;

namespace CALRAZO.Protocols.Solnonix_3_2.Schema.Common
{
	using System.Xml.Serialization;
	using System;

	[System.SerializableAttribute()]
	public class SearchConsumer
	{

		[System.Xml.Serialization.XmlElementAttribute("NonPolishNumber", typeof(string))]
		[System.Xml.Serialization.XmlElementAttribute("Pesel", typeof(string))]
		[System.Xml.Serialization.XmlChoiceIdentifierAttribute("ConsumerNumberSearchType")]
		public string Item { get; set; }

		/// <summary>
		/// This selects NonPolishNumber or Pesel for Item, since both choices hold strings.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public ConsumerNumberSearchType ConsumerNumberSearchType { get; set; }

		/// <summary>
		/// It has no Specified partner, so it is always written.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
		public DateTime AuthorizationDate { get; set; }
	}
}
