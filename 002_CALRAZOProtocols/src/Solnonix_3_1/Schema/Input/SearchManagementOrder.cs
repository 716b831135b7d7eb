using FluentValidation;
using CALRAZO.Protocols.Solnonix_3_1.Schema.Common;
using System;
using System.Xml.Serialization;

namespace CALRAZO.Protocols.Solnonix_3_1.Schema.Input
{
	/// <remarks/>
	[Serializable]
	public class SearchManagementOrder : OrderBase
	{
		/// <remarks/>
		[XmlElement("GetDisclosureReport", typeof(GetDisclosureReport))]
		[XmlElement("GetDisclosureReports", typeof(GetDisclosureReports))]
		[XmlElement("SearchConsumer", typeof(SearchConsumer))]
		[XmlElement("SearchDocument", typeof(SearchDocument))]
		[XmlElement("SearchMe", typeof(object))]
		[XmlElement("SearchNonConsumer", typeof(SearchNonConsumer))]
		[XmlChoiceIdentifier("SearchManagementOrderType")]
		public object Item { get; set; }

		/// <remarks/>
		[XmlIgnore]
		public SearchManagementOrderType SearchManagementOrderType { get; set; }
	}

	/// <remarks/>
	public class SearchManagementOrders
	{
		/// <remarks/>
		[XmlElement("Order")]
		public SearchManagementOrder[] Order { get; set; }
	}
}
