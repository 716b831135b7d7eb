/*
 * Response holding either a GenericDisclosureReport or an Error element, chosen by the type in
 * Item.
 */
namespace CALRAZO.Protocols.Solnonix_3_2.Schema.Output
{
    using System;
    using System.Xml.Serialization;

    [Serializable]
    public class GenericDisclosureReportResponse
    {
        [XmlElement("GenericDisclosureReport", typeof(GenericDisclosureReport))]
        [XmlElement("Error", typeof(Error))]
        public object Item { get; set; }
    }
}
