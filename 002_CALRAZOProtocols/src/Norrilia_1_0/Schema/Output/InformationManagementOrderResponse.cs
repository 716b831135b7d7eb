/*
 * XML shape of one Order response: the Id and status from its base classes, plus one of four
 * result elements named by a choice enum.
 */
using System;
using System.Xml.Serialization;
using CALRAZO.Protocols.Norrilia_1_0.Schema.Common;

namespace CALRAZO.Protocols.Norrilia_1_0.Schema.Output
{
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class InformationManagementOrderResponse : OrderResponse
    {
        [XmlElement("AddInformation", typeof(AddInformationResponse))]
        [XmlElement("UpdateInformation", typeof(UpdateInformationResponse))]
        [XmlElement("GetInformation", typeof(GetInformationResponse))]
        [XmlElement("RemoveInformation", typeof(RemoveInformationResponse))]
        [XmlChoiceIdentifier("InformationManagementOrderResponseType")]
        public object Item { get; set; }

        [XmlIgnore()]
        public InformationManagementOrderTypeEnum InformationManagementOrderResponseType { get; set; }
    }
}
