/*
 * Non-consumer identity given as either a TaxId string or a Custom number, chosen by the runtime
 * type of Item.
 */
namespace CALRAZO.Protocols.Solnonix_3_2.Schema.Common
{
	using System.Xml.Serialization;

	[System.SerializableAttribute()]
	public class NonConsumerIdentityNumber
	{

		[System.Xml.Serialization.XmlElementAttribute("Custom", typeof(CustomNumber))]
		[System.Xml.Serialization.XmlElementAttribute("TaxId", typeof(string))]
		public object Item { get; set; }
	}
}
