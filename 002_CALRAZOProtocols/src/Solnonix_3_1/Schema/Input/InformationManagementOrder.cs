using FluentValidation;
using CALRAZO.Protocols.Solnonix_3_1.Schema.Common;
using System;
using System.Xml.Serialization;

namespace CALRAZO.Protocols.Solnonix_3_1.Schema.Input
{
	/// <remarks/>
	[Serializable]
	public class InformationManagementOrder : OrderBase
	{
		/// <remarks/>
		[XmlElement("AddInformation", typeof(AddInformation))]
		[XmlElement("ChangeInformationOwner", typeof(ChangeOwner))]
		[XmlElement("GetInformation", typeof(EntityManagement))]
		[XmlElement("GetInformations", typeof(GetInformations))]
		[XmlElement("GetInformationsVerificationEvents", typeof(object))]
		[XmlElement("ProcessSnapshot", typeof(ProcessSnapshot))]
		[XmlElement("RemoveInformation", typeof(RemoveInformation))]
		[XmlElement("SendNotification", typeof(NotifyDebtorOrder))]
		[XmlElement("SuspendInformation", typeof(SuspendInformation))]
		[XmlElement("UnsuspendInformation", typeof(EntityManagementWithVerification))]
		[XmlElement("UpdateInformation", typeof(UpdateInformation))]
		[XmlChoiceIdentifier("InformationManagementOrderType")]
		public object Item { get; set; }

		/// <remarks/>
		[XmlIgnore]
		public InformationManagementOrderType InformationManagementOrderType { get; set; }
	}

	/// <remarks/>
	[XmlType(TypeName = "informationManagementOrdersType")]
	public class InformationManagementOrders
	{
		/// <remarks/>
		[XmlElement("Order")]
		public InformationManagementOrder[] Order { get; set; }
	}
}
