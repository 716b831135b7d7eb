/*
 * Holds either a DisclosureReport or an Error, told apart by element name.
 */
using System;
using System.Xml.Serialization;

namespace CALRAZO.Protocols.Solnonix_3_1.Schema.Output
{
    [Serializable]
    public class DisclosureReportResponse
    {
        [XmlElement("DisclosureReport", typeof(DisclosureReport))]
        [XmlElement("Error", typeof(Error))]
        public object Item { get; set; }
    }
}
