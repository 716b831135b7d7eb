/*
 * Search by person name, using first name and surname.
 */
namespace CALRAZO.Protocols.Solnonix_3_2.Schema.Common
{
	using System.Xml.Serialization;

	[System.SerializableAttribute()]
	public class SearchDocument
	{

		public string FirstName { get; set; }

		public string Surname { get; set; }
	}
}
