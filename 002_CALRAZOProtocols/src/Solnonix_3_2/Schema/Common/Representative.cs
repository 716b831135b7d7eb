/*
 * Representative's first name, second name and surname, written as plain elements.
 */
namespace CALRAZO.Protocols.Solnonix_3_2.Schema.Common
{
	using System.Xml.Serialization;

	[System.SerializableAttribute()]
	public class Representative
	{

		public string FirstName { get; set; }

		public string SecondName { get; set; }

		public string Surname { get; set; }
	}
}
