using System;
using System.Xml.Serialization;

namespace CALRAZO.Protocols.Solnonix_3_1.Schema.Common
{
	/// <remarks/>
	[Serializable]
	public class ConsumerIdentityNumber
	{
		/// <remarks/>
		[XmlElement("Custom", typeof(CustomNumber))]
		[XmlElement("Pesel", typeof(string))]
		public object Item { get; set; }
	}
}
