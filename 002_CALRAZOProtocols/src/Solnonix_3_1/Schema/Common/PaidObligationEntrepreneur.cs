/*
 * Entrepreneur for paid obligations, with a name, a non-consumer number, mailing, residence and
 * seat addresses, and an isPolishCitizen attribute.
 */
namespace CALRAZO.Protocols.Solnonix_3_1.Schema.Common
{
	using System;
	using System.ComponentModel;
	using System.Xml.Serialization;

	[Serializable()]
	public class PaidObligationEntrepreneur
	{
		public PaidObligationEntrepreneur()
		{
			// True matches the DefaultValue, so isPolishCitizen is written only when it is false.
			IsPolishCitizen = true;
		}
		public string Name { get; set; }
		public NonConsumerIdentityNumber NonConsumerIdentityNumber { get; set; }
		public Address MailingAddress { get; set; }
		public Address ResidenceAddress { get; set; }
		public Address SeatAddress { get; set; }
		[XmlAttribute("isPolishCitizen")]
		[DefaultValue(true)]
		public bool IsPolishCitizen { get; set; }
	}
}
