/*
 * A representative's first name, second name and surname, each written as its own element.
 */
namespace CALRAZO.Protocols.Solnonix_3_1.Schema.Common
{
	using System;

	[Serializable()]
	public class Representative
	{
		public string FirstName { get; set; }

		public string SecondName { get; set; }

		public string Surname { get; set; }
	}
}
