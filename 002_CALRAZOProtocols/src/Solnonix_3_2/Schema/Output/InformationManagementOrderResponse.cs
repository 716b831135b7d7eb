/*
 * Holds the result of one information-management order: the status inherited from OrderResponse
 * plus a single payload whose XML element name tells which operation ran. Several operations share
 * a payload type, so the companion enum records which element the payload was read from or is to
 * be written as.
 */
namespace CALRAZO.Protocols.Solnonix_3_2.Schema.Output
{
    using CALRAZO.Protocols.Solnonix_3_2.Schema.Common;
    using System;
    using System.Xml.Serialization;
    
    
    [Serializable()]
    [XmlType(AnonymousType = true)]
    public partial class InformationManagementOrderResponse : OrderResponse
    {
        /// <summary>
        /// Five element names map to InformationResponse, so the runtime type of Item cannot choose
        /// the element; XmlSerializer takes that choice from
        /// InformationManagementOrderResponseType.
        /// </summary>
        [XmlElement("AddInformation", typeof(InformationResponse))]
        [XmlElement("ChangeInformationOwner", typeof(ChangeInformationOwnerOrderResponse))]
        [XmlElement("GetInformation", typeof(GetInformationResponse))]
        [XmlElement("GetInformationsVerificationEvents", typeof(GetInformationsVerificationEventsResponse))]
        [XmlElement("GetInformations", typeof(GetInformationsResponse))]
        [XmlElement("ProcessSnapshot", typeof(ProcessSnapshotOrderResponse))]
        [XmlElement("RemoveInformation", typeof(InformationResponse))]
        [XmlElement("SendNotification", typeof(SimpleResponseInformation))]
        [XmlElement("SuspendInformation", typeof(InformationResponse))]
        [XmlElement("UnsuspendInformation", typeof(InformationResponse))]
        [XmlElement("UpdateInformation", typeof(InformationResponse))]
        [XmlChoiceIdentifier("InformationManagementOrderResponseType")]
        public object Item { get; set; }

        /// <summary>
        /// Set this to the member matching the intended element before serializing. On
        /// deserialization it is filled from the element that was read.
        /// </summary>
        [XmlIgnore()]
        public InformationManagementOrderType InformationManagementOrderResponseType { get; set; }
    }
}
