/*
 * Combines personal names and a consumer identity with an organisation name, a non-consumer
 * number, a document number and registry data. It also holds three addresses and lists of persons
 * and representatives.
 */
namespace CALRAZO.Protocols.Solnonix_3_1.Schema.Common
{
	using System;
	using System.Xml.Serialization;

	[Serializable()]
	public class Stakeholder
	{
		public string Name { get; set; }
		public NonConsumerIdentityNumber NonConsumerIdentityNumber { get; set; }
		public string FirstName { get; set; }
		public string SecondName { get; set; }
		public string Surname { get; set; }
		public ConsumerIdentityNumber ConsumerIdentityNumber { get; set; }
		public DocumentNumber DocumentNumber { get; set; }
		public string RegistrationNumber { get; set; }
		public string RegistryName { get; set; }
		public string Selvimex { get; set; }
		public string Regon { get; set; }
		public Address MailingAddress { get; set; }
		public Address Address { get; set; }
		public Address SeatAddress { get; set; }
		/// <summary>
		/// Persons and Representatives are each written inside a wrapper element, one named child
		/// per entry, and null entries are not allowed.
		/// </summary>
		[XmlArrayItem("Person", IsNullable = false)]
		public Person[] Persons { get; set; }
		[XmlArrayItem("Representative", IsNullable = false)]
		public Representative[] Representatives { get; set; }
	}
}
