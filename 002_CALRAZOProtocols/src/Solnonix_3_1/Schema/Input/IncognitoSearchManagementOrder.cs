using FluentValidation;
using CALRAZO.Protocols.Solnonix_3_1.Schema.Common;
using System;
using System.Xml.Serialization;

namespace CALRAZO.Protocols.Solnonix_3_1.Schema.Input
{
	/// <remarks/>
	[Serializable]
	public class IncognitoSearchManagementOrder : OrderBase
	{
		/// <remarks/>
		[XmlElement("IncognitoSearchConsumer", typeof(IncognitoSearchConsumer))]
		[XmlElement("IncognitoSearchNonConsumer", typeof(IncognitoSearchNonConsumer))]
		[XmlElement("IncognitoSearchRegistryReportConsumer", typeof(IncognitoSearchRegistryReportConsumer))]
		[XmlElement("IncognitoSearchRegistryReportNonConsumer", typeof(IncognitoSearchRegistryReportNonConsumer))]
		[XmlChoiceIdentifier("IncognitoSearchManagementOrderType")]
		public object Item { get; set; }

		/// <remarks/>
		[XmlIgnore]
		public IncognitoSearchManagementOrderType IncognitoSearchManagementOrderType { get; set; }
	}

	/// <remarks/>
	public class IncognitoSearchManagementOrders
	{
		/// <remarks/>
		[XmlElement("Order")]
		public IncognitoSearchManagementOrder[] Order { get; set; }
	}
}
