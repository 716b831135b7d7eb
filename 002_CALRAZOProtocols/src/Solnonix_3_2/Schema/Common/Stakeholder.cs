/*
 * Stakeholder that can carry consumer, non-consumer and document identities, registry numbers and
 * three addresses, together with person and representative lists.
 */
using System.Xml.Serialization;

namespace CALRAZO.Protocols.Solnonix_3_2.Schema.Common
{
	using System.Xml.Serialization;

	[System.SerializableAttribute()]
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
		/// Both arrays are written as wrapper elements named after the property, with one child for
		/// each entry.
		/// </summary>
		[System.Xml.Serialization.XmlArrayItemAttribute("Person", IsNullable = false)]
		public Person[] Persons { get; set; }

		[System.Xml.Serialization.XmlArrayItemAttribute("Representative", IsNullable = false)]
		public Representative[] Representatives { get; set; }
	}
}
