/*
 * Full entrepreneur record. It extends the minimal one with a second name, three addresses,
 * identity, document and registry numbers, and a representatives list.
 */
namespace CALRAZO.Protocols.Solnonix_3_2.Schema.Common
{
	using System.Xml.Serialization;

	[System.SerializableAttribute()]
	public class Entrepreneur : EntrepreneurMin
	{
		public Entrepreneur()
		{
			// Repeats the base default; because true matches DefaultValue, isPolishCitizen is
			// written only when it is false.
			this.IsPolishCitizen = true;
		}

		public string SecondName { get; set; }

		public Address MailingAddress { get; set; }

		public Address ResidenceAddress { get; set; }

		public Address SeatAddress { get; set; }

		public ConsumerIdentityNumber ConsumerIdentityNumber { get; set; }

		public DocumentNumber DocumentNumber { get; set; }

		public string RegistrationNumber { get; set; }

		public string RegistryName { get; set; }

		public string Regon { get; set; }

		public string Selvimex { get; set; }

		/// <summary>
		/// Written as a Representatives element with one Representative child for each entry.
		/// </summary>
		[System.Xml.Serialization.XmlArrayItemAttribute("Representative", IsNullable = false)]
		public Representative[] Representatives { get; set; }
	}
}
