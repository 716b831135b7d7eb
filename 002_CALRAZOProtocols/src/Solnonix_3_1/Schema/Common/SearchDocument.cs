/*
 * First name and surname, each written as its own element.
 */
namespace CALRAZO.Protocols.Solnonix_3_1.Schema.Common
{
	using System;

	[Serializable()]
	public class SearchDocument
	{
		public string FirstName { get; set; }
		public string Surname { get; set; }
	}
}
