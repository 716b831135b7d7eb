/*
 * Full entrepreneur record that adds a second name, three addresses, identity documents, registry
 * data and representatives to the fields of EntrepreneurMin.
 */
namespace CALRAZO.Protocols.Solnonix_3_1.Schema.Common
{
	using System;
	using System.Xml.Serialization;

	[Serializable()]
	public class Entrepreneur : EntrepreneurMin
	{
		public Entrepreneur()
		{
			// True equals the DefaultValue on IsPolishCitizen, so the isPolishCitizen attribute is
			// left out unless it is set to false.
			IsPolishCitizen = true;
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
		/// Representatives are written inside a wrapper element, with one Representative child per
		/// array entry and null entries not allowed.
		/// </summary>
		[XmlArrayItem("Representative", IsNullable = false)]
		public Representative[] Representatives { get; set; }
	}
}
