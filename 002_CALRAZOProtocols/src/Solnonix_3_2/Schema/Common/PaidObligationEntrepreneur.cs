/*
 * Reduced entrepreneur for paid-obligation messages. It declares its own fields rather than
 * deriving from EntrepreneurMin.
 */
using CALRAZO.Protocols.Solnonix_3_2.Schema.Common;

namespace CALRAZO.Protocols.Solnonix_3_2.Schema.Common
{
	using System.ComponentModel;
	using System.Xml.Serialization;

	[System.SerializableAttribute()]
	public class PaidObligationEntrepreneur
	{
		public PaidObligationEntrepreneur()
		{
			// True matches DefaultValue, so isPolishCitizen is written only when it is false.
			this.IsPolishCitizen = true;
		}

		public string Name { get; set; }

		public NonConsumerIdentityNumber NonConsumerIdentityNumber { get; set; }

		public Address MailingAddress { get; set; }

		public Address ResidenceAddress { get; set; }

		public Address SeatAddress { get; set; }

		[System.Xml.Serialization.XmlAttributeAttribute("isPolishCitizen")]
		[System.ComponentModel.DefaultValueAttribute(true)]
		public bool IsPolishCitizen { get; set; }
	}
}
