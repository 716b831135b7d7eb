using System;
using System.Xml.Serialization;

namespace CALRAZO.Protocols.Solnonix_3_1.Schema.Output
{
    /// <remarks/>
    [XmlType(AnonymousType = true)]
    [Serializable]
    public class GetInformationsResponse
    {
        /// <remarks/>
        [XmlElement("Cases", typeof(GetCasesResponse))]
        [XmlElement("PaidObligationCases", typeof(GetPaidObligationCasesResponse))]
        [XmlElement("Error", typeof(Error))]
        public object Item { get; set; }
    }
}
