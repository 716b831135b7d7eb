/*
 * Response to a single information lookup. Item's runtime type picks exactly one child among Case,
 * Error and the obligation, paid obligation and paid obligation case variants.
 */
namespace CALRAZO.Protocols.Solnonix_3_2.Schema.Output
{
    using System;
    using System.Xml.Serialization;

    [Serializable]
    [XmlType(AnonymousType = true)]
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
