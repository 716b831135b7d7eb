/*
 * Full legal person record that adds registry numbers and lists of persons, representatives and
 * stakeholders to the name, number and seat address of LegalPersonMin.
 */
namespace CALRAZO.Protocols.Solnonix_3_1.Schema.Common
{
	using System;
	using System.Xml.Serialization;

	[Serializable()]
	public class LegalPerson : LegalPersonMin
	{
		public string RegistrationNumber { get; set; }
		public string RegistryName { get; set; }
		public string Regon { get; set; }
		public string Selvimex { get; set; }
		/// <summary>
		/// Each array is written inside a wrapper element, with one named child per entry and null
		/// entries not allowed.
		/// </summary>
		[XmlArrayItem("Person", IsNullable = false)]
		public Person[] Persons { get; set; }
		[XmlArrayItem("Representative", IsNullable = false)]
		public Representative[] Representatives { get; set; }
		[XmlArrayItem("Stakeholder", IsNullable = false)]
		public Stakeholder[] Stakeholders { get; set; }
	}
}
