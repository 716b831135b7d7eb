/*
 * Order response for incognito searches, whose single child may take any of four element names.
 */
namespace CALRAZO.Protocols.Solnonix_3_2.Schema.Output
{
    using Common = CALRAZO.Protocols.Solnonix_3_2.Schema.Common;
    using System.Xml.Serialization;

    public class IncognitoSearchManagementOrderResponse : OrderResponse
    {
        /// <summary>
        /// Each response type serves two element names, so the type alone cannot pick the name.
        /// XmlChoiceIdentifier reads the companion property to choose it and sets it when reading,
        /// so Item and the companion must be set together.
        /// </summary>
        [XmlElement("IncognitoSearchConsumer", typeof(DisclosureReportResponse))]
        [XmlElement("IncognitoSearchNonConsumer", typeof(DisclosureReportResponse))]
        [XmlElement("IncognitoSearchRegistryReportConsumer", typeof(GenericDisclosureReportResponse))]
        [XmlElement("IncognitoSearchRegistryReportNonConsumer", typeof(GenericDisclosureReportResponse))]
        [XmlChoiceIdentifier("IncognitoSearchManagementOrderResponseType")]
        public object Item { get; set; }

        [XmlIgnore()]
        public Common.IncognitoSearchManagementOrderType IncognitoSearchManagementOrderResponseType { get; set; }

    }
}
