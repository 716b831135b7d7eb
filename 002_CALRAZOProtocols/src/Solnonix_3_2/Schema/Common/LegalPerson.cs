/*
 * Full legal person record that extends the minimal one with registry numbers and three wrapped
 * lists: persons, representatives and stakeholders.
 */
using System.Xml.Serialization;

namespace CALRAZO.Protocols.Solnonix_3_2.Schema.Common
{
	using System.Xml.Serialization;

	[System.SerializableAttribute()]
	public class LegalPerson : LegalPersonMin
	{
		public string RegistrationNumber { get; set; }

		public string RegistryName { get; set; }

		public string Regon { get; set; }

		public string Selvimex { get; set; }

		/// <summary>
		/// Each array is written inside an element named after the property, with one child element
		/// for each entry.
		/// </summary>
		[System.Xml.Serialization.XmlArrayItemAttribute("Person", IsNullable = false)]
		public Person[] Persons { get; set; }

		[System.Xml.Serialization.XmlArrayItemAttribute("Representative", IsNullable = false)]
		public Representative[] Representatives { get; set; }

		[System.Xml.Serialization.XmlArrayItemAttribute("Stakeholder", IsNullable = false)]
		public Stakeholder[] Stakeholders { get; set; }

	}
}
