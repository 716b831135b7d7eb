/*
 * Minimal entrepreneur identity: a name, a non-consumer number, personal names and an
 * isPolishCitizen attribute.
 */
namespace CALRAZO.Protocols.Solnonix_3_1.Schema.Common
{
	using System;
	using System.ComponentModel;
	using System.Xml.Serialization;

	[Serializable()]
	public class EntrepreneurMin
	{
		public EntrepreneurMin()
		{
			// Starts true to match the DefaultValue, so the attribute is written only when it is
			// false.
			IsPolishCitizen = true;
		}
		public string Name { get; set; }
		public NonConsumerIdentityNumber NonConsumerIdentityNumber { get; set; }
		public string FirstName { get; set; }
		public string Surname { get; set; }
		[XmlAttribute("isPolishCitizen")]
		[DefaultValue(true)]
		public bool IsPolishCitizen { get; set; }

	}
}
