/*
 * Requester holder whose single Item is written as a Consumer, Entrepreneur or LegalPerson
 * element, the name chosen by the object's runtime type.
 */
using CALRAZO.Protocols.Solnonix_3_1.Schema.Common;
using System;
using System.Xml.Serialization;

namespace CALRAZO.Protocols.Solnonix_3_1.Schema.Output
{
    [Serializable]
    public class DisclosureReportRequester
    {
        [XmlElement("Consumer", typeof(ConsumerMin))]
        [XmlElement("Entrepreneur", typeof(EntrepreneurMin))]
        [XmlElement("LegalPerson", typeof(LegalPersonMin))]
        public object Item { get; set; }
    }
}
