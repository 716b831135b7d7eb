/*
 * Minimal entrepreneur data: name, non-consumer identity number, personal names and a citizenship
 * attribute.
 */
namespace CALRAZO.Protocols.Solnonix_3_2.Schema.Common
{
	using System.Xml.Serialization;

	[System.SerializableAttribute()]
	public class EntrepreneurMin
	{
		public EntrepreneurMin()
		{
			// True matches DefaultValue, so isPolishCitizen is left out of the XML unless it is
			// set to false.
			this.IsPolishCitizen = true;
		}

		public string Name { get; set; }

		public NonConsumerIdentityNumber NonConsumerIdentityNumber { get; set; }

		public string FirstName { get; set; }

		public string Surname { get; set; }

		[System.Xml.Serialization.XmlAttributeAttribute("isPolishCitizen")]
		[System.ComponentModel.DefaultValueAttribute(true)]
		public bool IsPolishCitizen { get; set; }

	}
}
