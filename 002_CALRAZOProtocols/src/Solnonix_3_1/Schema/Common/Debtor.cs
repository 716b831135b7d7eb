using System;
using System.Xml.Serialization;

namespace CALRAZO.Protocols.Solnonix_3_1.Schema.Common
{
	/// <remarks/>
	[Serializable]
	public class Debtor
	{
		/// <remarks/>
		[XmlElement("Consumer", typeof(Consumer))]
		[XmlElement("Entrepreneur", typeof(Entrepreneur))]
		[XmlElement("LegalPerson", typeof(LegalPerson))]
		public object Item { get; set; }
	}
}
