/*
 * Holds a requester identity as one child element named Consumer, Entrepreneur or LegalPerson,
 * according to the runtime type of Item.
 */
namespace CALRAZO.Protocols.Solnonix_3_2.Schema.Output
{
    using System;
    using System.Xml.Serialization;
    using Common = CALRAZO.Protocols.Solnonix_3_2.Schema.Common;

    [Serializable]
    public class DisclosureReportRequester
    {
        [XmlElement("Consumer", typeof(Common.ConsumerMin))]
        [XmlElement("Entrepreneur", typeof(Common.EntrepreneurMin))]
        [XmlElement("LegalPerson", typeof(Common.LegalPersonMin))]
        public object Item { get; set; }
    }
}
