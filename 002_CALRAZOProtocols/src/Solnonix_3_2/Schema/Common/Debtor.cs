/*
 * Holds a debtor as one of three elements, Consumer, Entrepreneur or LegalPerson; the runtime type
 * of Item picks the element name.
 */
namespace CALRAZO.Protocols.Solnonix_3_2.Schema.Common
{
	using System.Xml.Serialization;

	[System.SerializableAttribute()]
	public class Debtor
	{

		/// <summary>
		/// Any type other than the three listed makes XmlSerializer fail when it writes the object.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("Consumer", typeof(Consumer))]
		[System.Xml.Serialization.XmlElementAttribute("Entrepreneur", typeof(Entrepreneur))]
		[System.Xml.Serialization.XmlElementAttribute("LegalPerson", typeof(LegalPerson))]
		public object Item { get; set; }
	}
}
