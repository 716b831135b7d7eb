/*
 * Holds one non-consumer number. A CustomNumber is written as Custom, and a string is written as
 * TaxId.
 */
namespace CALRAZO.Protocols.Solnonix_3_1.Schema.Common
{
	using System;
	using System.Xml.Serialization;

	[Serializable()]
	public class NonConsumerIdentityNumber
	{
		[XmlElement("Custom", typeof(CustomNumber))]
		[XmlElement("TaxId", typeof(string))]
		public object Item { get; set; }
	}
}
