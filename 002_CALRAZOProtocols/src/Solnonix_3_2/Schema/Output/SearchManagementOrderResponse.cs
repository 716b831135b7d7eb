/*
 * Result of a search order: the inherited status plus one disclosure report or report list, with
 * the element name identifying the operation.
 */
namespace CALRAZO.Protocols.Solnonix_3_2.Schema.Output
{
    using System;
    using System.Xml.Serialization;
    
    
    [Serializable()]
    [XmlType(AnonymousType = true)]
    public partial class SearchManagementOrderResponse : OrderResponse
    {
        /// <summary>
        /// Five element names share DisclosureReportResponse, so SearchManagementOrderResponseType,
        /// not the runtime type, picks the element. It must be set before serializing and is filled
        /// on read.
        /// </summary>
        [XmlElement("GetDisclosureReport", typeof(DisclosureReportResponse))]
        [XmlElement("GetDisclosureReports", typeof(DisclosureReportsResponse))]
        [XmlElement("SearchConsumer", typeof(DisclosureReportResponse))]
        [XmlElement("SearchDocument", typeof(DisclosureReportResponse))]
        [XmlElement("SearchMe", typeof(DisclosureReportResponse))]
        [XmlElement("SearchNonConsumer", typeof(DisclosureReportResponse))]
        [XmlChoiceIdentifier("SearchManagementOrderResponseType")]
        public object Item { get; set; }

        [XmlIgnore()]
        public SearchManagementOrderResponseTypeEnum SearchManagementOrderResponseType { get; set; }
    }
}
