/*
 * Response holding either a DisclosureReport or an Error element, chosen by the type stored in
 * Item.
 */
namespace CALRAZO.Protocols.Solnonix_3_2.Schema.Output
{
    using System;
    using System.Xml.Serialization;

    [Serializable]
    public class DisclosureReportResponse
    {
        [XmlElement("DisclosureReport", typeof(DisclosureReport))]
        [XmlElement("Error", typeof(Error))]
        public object Item { get; set; }
    }
}
