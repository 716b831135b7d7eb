using FluentValidation;
using CALRAZO.Protocols.Solnonix_3_1.Schema.Common;
using System;
using System.Xml.Serialization;

namespace CALRAZO.Protocols.Solnonix_3_1.Schema.Input
{
	/// <remarks/>
	[Serializable]
	public class StopMonitorCondition
	{
		/// <remarks/>
		public NonConsumerIdentityNumber Number { get; set; }

		/// <remarks/>
		[XmlElement(DataType = "date")]
		public DateTime DateFrom { get; set; }

		/// <remarks/>
		[XmlIgnore]
		public bool DateFromSpecified { get; set; }

		/// <remarks/>
		public string LoginName { get; set; }
	}
}
