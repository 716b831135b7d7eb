/*
 * Information request holding either a Cases or a PaidObligationCases element, picked by the
 * runtime type of Item.
 */
namespace CALRAZO.Protocols.Solnonix_3_2.Schema.Common
{
	using System.Xml.Serialization;

	[System.SerializableAttribute()]
	public class GetInformations
	{

		[System.Xml.Serialization.XmlElementAttribute("Cases", typeof(GetCases))]
		[System.Xml.Serialization.XmlElementAttribute("PaidObligationCases", typeof(GetPaidObligationCases))]
		public object Item { get; set; }
	}
}
