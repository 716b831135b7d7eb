/*
 * Holds one debtor. Its runtime type, one of the three paid-obligation debtor classes, picks the
 * Consumer, Entrepreneur or LegalPerson element.
 */
namespace CALRAZO.Protocols.Solnonix_3_1.Schema.Common
{
	using System;
	using System.Xml.Serialization;

	[Serializable()]
	public class PaidObligationDebtor
	{
		[XmlElement("Consumer", typeof(PaidObligationConsumer))]
		[XmlElement("Entrepreneur", typeof(PaidObligationEntrepreneur))]
		[XmlElement("LegalPerson", typeof(PaidObligationLegalPerson))]
		public object Item { get; set; }
	}
}
