/*
 * Reports are written as repeated DisclosureReport elements directly inside this element, with no
 * extra wrapper.
 */
using System;
using System.Xml.Serialization;

namespace CALRAZO.Protocols.Solnonix_3_1.Schema.Output
{
    [Serializable]
    [XmlType(AnonymousType = true)]
    public class DisclosureReportsCollectionResponse
    {
        [XmlElement("DisclosureReport")]
        public DisclosureReport[] DisclosureReport { get; set; }

    }
}
