/*
 * Debtor in paid-obligation messages, held as a Consumer, Entrepreneur or LegalPerson element
 * picked by Item's type. These are the reduced paid-obligation classes, not the full debtor
 * records.
 */
using CALRAZO.Protocols.Solnonix_3_2.Schema.Common;
using System.Xml.Serialization;

namespace CALRAZO.Protocols.Solnonix_3_2.Schema.Common
{
	using System.Xml.Serialization;

	[System.SerializableAttribute()]
	public class PaidObligationDebtor
	{

		[System.Xml.Serialization.XmlElementAttribute("Consumer", typeof(PaidObligationConsumer))]
		[System.Xml.Serialization.XmlElementAttribute("Entrepreneur", typeof(PaidObligationEntrepreneur))]
		[System.Xml.Serialization.XmlElementAttribute("LegalPerson", typeof(PaidObligationLegalPerson))]
		public object Item { get; set; }
	}
}
