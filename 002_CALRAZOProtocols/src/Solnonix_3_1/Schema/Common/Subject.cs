/*
 * Holds one subject in its minimal form. A ConsumerMin, EntrepreneurMin or LegalPersonMin value
 * picks the Consumer, Entrepreneur or LegalPerson element.
 */
namespace CALRAZO.Protocols.Solnonix_3_1.Schema.Common
{
	using System;
	using System.Xml.Serialization;

	[Serializable()]
	public class Subject
	{
		[XmlElement("Consumer", typeof(ConsumerMin))]
		[XmlElement("Entrepreneur", typeof(EntrepreneurMin))]
		[XmlElement("LegalPerson", typeof(LegalPersonMin))]
		public object Item { get; set; }
	}
}
