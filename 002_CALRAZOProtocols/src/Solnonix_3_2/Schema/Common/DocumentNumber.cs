/*
 * Holds a document number as either a Custom element or a typed Number element; the runtime type
 * of Item picks which one.
 */
namespace CALRAZO.Protocols.Solnonix_3_2.Schema.Common
{
	using System.Xml.Serialization;

	[System.SerializableAttribute()]
	public class DocumentNumber
	{

		[System.Xml.Serialization.XmlElementAttribute("Custom", typeof(CustomNumber))]
		[System.Xml.Serialization.XmlElementAttribute("Number", typeof(DocumentNumberTypeNumber))]
		public object Item { get; set; }
	}
}
