/*
 * Provider entrepreneur that holds the fields of EntrepreneurMin and Entrepreneur in one class
 * without inheritance. The elements are written in declaration order, which matches the
 * base-then-derived order that Entrepreneur produces.
 */
namespace CALRAZO.Protocols.Solnonix_3_1.Schema.Common
{
	using System;
	using System.ComponentModel;
	using System.Xml.Serialization;

	[Serializable()]
	public class ProviderEntrepreneur
	{
		public ProviderEntrepreneur()
		{
			// True matches the DefaultValue, so isPolishCitizen is written only when it is false.
			IsPolishCitizen = true;
		}

		public string Name { get; set; }
		public NonConsumerIdentityNumber NonConsumerIdentityNumber { get; set; }
		public string FirstName { get; set; }
		public string Surname { get; set; }
		[XmlAttribute("isPolishCitizen")]
		[DefaultValue(true)]
		public bool IsPolishCitizen { get; set; }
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
		/// Representatives are written inside a wrapper element, one Representative per entry, and
		/// null entries are not allowed.
		/// </summary>
		[XmlArrayItem("Representative", IsNullable = false)]
		public Representative[] Representatives { get; set; }
	}
}
