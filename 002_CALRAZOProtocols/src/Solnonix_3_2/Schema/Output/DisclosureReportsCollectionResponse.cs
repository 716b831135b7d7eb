/*
 * Writes reports as repeated DisclosureReport elements directly under the parent, with no extra
 * wrapper element.
 */
namespace CALRAZO.Protocols.Solnonix_3_2.Schema.Output
{
    using System;
    using System.Xml.Serialization;

    [Serializable]
    [XmlType(AnonymousType = true)]
    public class DisclosureReportsCollectionResponse
    {
        [XmlElement("DisclosureReport")]
        public DisclosureReport[] DisclosureReport { get; set; }
    }
}
