/*
 * Person listed under legal persons and stakeholders: names, a role with an OtherRole text, and a
 * consumer identity number.
 */
namespace CALRAZO.Protocols.Solnonix_3_2.Schema.Common
{
	using System.Xml.Serialization;
	using System;

	[System.SerializableAttribute()]
	public class Person
	{

		public string FirstName { get; set; }

		public string SecondName { get; set; }

		public string Surname { get; set; }

		public PersonRoleEnum Role { get; set; }

		public string OtherRole { get; set; }

		public ConsumerIdentityNumber IdentityNumber { get; set; }
	}
}
