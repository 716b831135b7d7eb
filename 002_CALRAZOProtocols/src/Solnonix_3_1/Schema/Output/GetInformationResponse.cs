/*
 * Single-result response where Item is exactly one of seven elements: a Case, an Error or one of
 * five obligation kinds. The serializer picks the element name from the runtime type, so only
 * those seven types may be stored.
 */
using System;
using System.Xml.Serialization;

namespace CALRAZO.Protocols.Solnonix_3_1.Schema.Output
{
    [XmlType(AnonymousType = true)]
    [Serializable]
    public class GetInformationResponse
    {
        [XmlElement("Case", typeof(ResponseCase))]
        [XmlElement("Error", typeof(Error))]
        [XmlElement("AlimonyObligation", typeof(ResponseAlimonyObligation))]
        [XmlElement("ExecutiveObligation", typeof(ResponseExecutiveObligation))]
        [XmlElement("Obligation", typeof(ResponseObligation))]
        [XmlElement("PaidObligation", typeof(ResponsePaidObligation))]
        [XmlElement("PaidObligationCase", typeof(ResponsePaidObligationCase))]
        public object Item { get; set; }
    }
}
