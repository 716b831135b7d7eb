/*
 * Subject held as a Consumer, Entrepreneur or LegalPerson element. Unlike PaidObligationDebtor,
 * its LegalPerson element is declared as plain LegalPersonMin.
 */
using CALRAZO.Protocols.Solnonix_3_2.Schema.Common;

namespace CALRAZO.Protocols.Solnonix_3_2.Schema.Common
{
	using System.Xml.Serialization;

	[System.SerializableAttribute()]
	public class Subject
	{

		[System.Xml.Serialization.XmlElementAttribute("Consumer", typeof(PaidObligationConsumer))]
		[System.Xml.Serialization.XmlElementAttribute("Entrepreneur", typeof(PaidObligationEntrepreneur))]
		[System.Xml.Serialization.XmlElementAttribute("LegalPerson", typeof(LegalPersonMin))]
		public object Item { get; set; }
	}
}
