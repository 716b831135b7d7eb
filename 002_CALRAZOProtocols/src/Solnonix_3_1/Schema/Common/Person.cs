/*
 * Named person with a consumer identity number and a role; OtherRole carries role text alongside
 * the Role enum.
 */
namespace CALRAZO.Protocols.Solnonix_3_1.Schema.Common
{
	using System;

	[Serializable()]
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
