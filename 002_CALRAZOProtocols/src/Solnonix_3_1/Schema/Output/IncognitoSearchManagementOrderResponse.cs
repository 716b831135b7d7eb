/*
 * Response to one incognito search order whose payload is either a disclosure report response or a
 * generic one; GetError returns a nested Error if there is one.
 */
using System;
using System.Xml.Serialization;

namespace CALRAZO.Protocols.Solnonix_3_1.Schema.Output
{
    [Serializable]
    [XmlType(AnonymousType = true)]
    public class IncognitoSearchManagementOrderResponse : Output.OrderResponse
    {
        /// <summary>
        /// Each payload type has two element names, so XmlChoiceIdentifier uses
        /// IncognitoSearchManagementOrderResponseType to pick the name when writing and records it
        /// when reading; it must match Item before serialization.
        /// </summary>
        [XmlElement("IncognitoSearchConsumer", typeof(Output.DisclosureReportResponse))]
        [XmlElement("IncognitoSearchNonConsumer", typeof(Output.DisclosureReportResponse))]
        [XmlElement("IncognitoSearchRegistryReportConsumer", typeof(Output.GenericDisclosureReportResponse))]
        [XmlElement("IncognitoSearchRegistryReportNonConsumer", typeof(Output.GenericDisclosureReportResponse))]
        [XmlChoiceIdentifier("IncognitoSearchManagementOrderResponseType")]
        public object Item { get; set; }

        [XmlIgnore]
        public Common.IncognitoSearchManagementOrderType IncognitoSearchManagementOrderResponseType { get; set; }

        /// <summary>
        /// Switches on the choice field and casts Item to the type that branch implies, so it
        /// relies on the choice matching Item's real type. It returns null when the payload holds a
        /// report or the choice is none of the four.
        /// </summary>
        public Output.Error GetError()
        {
            switch (IncognitoSearchManagementOrderResponseType)
            {
                case Common.IncognitoSearchManagementOrderType.IncognitoSearchConsumer:
                case Common.IncognitoSearchManagementOrderType.IncognitoSearchNonConsumer:
                    {
                        var item = (Output.DisclosureReportResponse)Item;
                        if (item.Item as Output.Error != null)
                            return item.Item as Output.Error;
                        break;
                    }
                case Common.IncognitoSearchManagementOrderType.IncognitoSearchRegistryReportConsumer:
                case Common.IncognitoSearchManagementOrderType.IncognitoSearchRegistryReportNonConsumer:
                    {
                        var item = (Output.GenericDisclosureReportResponse)Item;
                        if (item.Item as Output.Error != null)
                            return item.Item as Output.Error;
                        break;
                    }
            }
            return null;
        }
    }
}
