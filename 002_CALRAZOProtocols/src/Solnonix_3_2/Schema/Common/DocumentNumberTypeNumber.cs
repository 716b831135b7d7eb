/*
 * Typed document number, written as element text with its kind in a type attribute.
 */
using System.Xml.Serialization;

namespace CALRAZO.Protocols.Solnonix_3_2.Schema.Common
{
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
	public class DocumentNumberTypeNumber
	{
		/// <summary>
		/// XmlSerializer needs this parameterless constructor, because it cannot create the object
		/// through the two-argument one.
		/// </summary>
		public DocumentNumberTypeNumber()
		{
		}

		public DocumentNumberTypeNumber(DocumentNumberEnum type, string value)
		{
			Type = type;
			Value = value;
		}

		[System.Xml.Serialization.XmlAttributeAttribute("type")]
		public DocumentNumberEnum Type { get; set; }

		[System.Xml.Serialization.XmlTextAttribute()]
		public string Value { get; set; }
	}
}
