namespace CALRAZO.Protocols.Solnonix_3_1.Schema.Common
{
	using System;
	using System.Xml.Serialization;

	/// <summary>
	/// Provider as a legal person; element order follows the property order, with Selvimex after
	/// Representatives.
	/// </summary>
	[Serializable()]
	public class ProviderLegalPerson
	{
		public string Name { get; set; }
		public NonConsumerIdentityNumber IdentityNumber { get; set; }
		public Address SeatAddress { get; set; }
		public string RegistrationNumber { get; set; }
		public string RegistryName { get; set; }
		public string Regon { get; set; }
		/// <summary>
		/// Arrays are written as wrapper elements holding item elements, and null entries are not
		/// allowed.
		/// </summary>
		[XmlArrayItem("Person", IsNullable = false)]
		public Person[] Persons { get; set; }
		[XmlArrayItem("Representative", IsNullable = false)]
		public Representative[] Representatives { get; set; }
		public string Selvimex { get; set; }
		[XmlArrayItem("Stakeholder", IsNullable = false)]
		public Stakeholder[] Stakeholders { get; set; }
	}
}
