/*
 * Order response that holds one Item, written as one of nine named elements. Four of those names
 * share InformationResponse, so the element name comes from InformationManagementOrderResponseType
 * and not from Item's type. When reading, the serializer fills both members from the element it
 * finds.
 */
using CALRAZO.Protocols.Solnonix_3_1.Schema.Common;
using System;
using System.Xml.Serialization;

namespace CALRAZO.Protocols.Solnonix_3_1.Schema.Output
{
    /// <summary>
    /// Anonymous marks this as an unnamed schema type, described inline in its enclosing element.
    /// Example: an InformationResponse Item with the type set to the RemoveInformation value is
    /// written as a RemoveInformation element. This assumes the enum values match the element
    /// names.
    /// </summary>
    [Serializable]
    [XmlType(AnonymousType = true)]
    public class InformationManagementOrderResponse : OrderResponse
    {
        /// <summary>
        /// Several names share InformationResponse, so InformationManagementOrderResponseType picks
        /// the element name and must be set together with Item.
        /// </summary>
        [XmlElement("AddInformation", typeof(InformationResponse))]
        [XmlElement("ChangeInformationOwner", typeof(ChangeInformationOwnerOrderResponse))]
        [XmlElement("GetInformation", typeof(GetInformationResponse))]
        [XmlElement("GetInformationsVerificationEvents", typeof(GetInformationsVerificationEventsResponse))]
        [XmlElement("GetInformations", typeof(GetInformationsResponse))]
        [XmlElement("RemoveInformation", typeof(InformationResponse))]
        [XmlElement("SuspendInformation", typeof(InformationResponse))]
        [XmlElement("UnsuspendInformation", typeof(InformationResponse))]
        [XmlElement("UpdateInformation", typeof(InformationResponse))]
        [XmlChoiceIdentifier("InformationManagementOrderResponseType")]
        public object Item { get; set; }

        /// <remarks/>
        [XmlIgnore]
        public InformationManagementOrderType InformationManagementOrderResponseType { get; set; }
    }
}
