/*
 * Response holding either a DisclosureReports collection element or an Error element, depending on
 * the type in Item.
 */
namespace CALRAZO.Protocols.Solnonix_3_2.Schema.Output
{
    using System;
    using System.Xml.Serialization;

    [Serializable]
    public class DisclosureReportsResponse
    {
        [XmlElement("DisclosureReports", typeof(DisclosureReportsCollectionResponse))]
        [XmlElement("Error", typeof(Error))]
        public object Item { get; set; }
    }
}
