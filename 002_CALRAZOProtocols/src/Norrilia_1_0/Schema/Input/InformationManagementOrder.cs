/*
 * XML shape of one order in the input list: its OrderBase data plus exactly one of four operation
 * elements, and an enum that names which one.
 */
using System;
using System.Xml.Serialization;
using CALRAZO.Protocols.Norrilia_1_0.Schema.Common;

namespace CALRAZO.Protocols.Norrilia_1_0.Schema.Input
{
    [System.Serializable]
    public class InformationManagementOrder : OrderBase
    {
        [XmlElement("AddInformation", typeof(AddInformation))]
        [XmlElement("UpdateInformation", typeof(UpdateInformation))]
        [XmlElement("GetInformation", typeof(GetInformation))]
        [XmlElement("RemoveInformation", typeof(RemoveInformation))]
        [XmlChoiceIdentifier("InformationManagementOrderType")]
        public object Item { get; set; }

        [XmlIgnore()]
        public InformationManagementOrderTypeEnum InformationManagementOrderType { get; set; }
    }
}
