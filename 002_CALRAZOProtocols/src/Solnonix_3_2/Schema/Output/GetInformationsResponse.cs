/*
 * Response to a multi-item lookup: a Cases or a PaidObligationCases result page, or an Error,
 * depending on the type in Item.
 */
namespace CALRAZO.Protocols.Solnonix_3_2.Schema.Output
{
    using System;
    using System.Xml.Serialization;

    [Serializable]
    [XmlType(AnonymousType = true)]
    public class GetInformationsResponse
    {
        [XmlElement("Cases", typeof(GetCasesResponse))]
        [XmlElement("PaidObligationCases", typeof(GetPaidObligationCasesResponse))]
        [XmlElement("Error", typeof(Error))]
        public object Item { get; set; }
    }
}
