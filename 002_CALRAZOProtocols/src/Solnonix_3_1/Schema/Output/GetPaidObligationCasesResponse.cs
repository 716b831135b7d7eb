/*
 * Extends the GetPaidObligationCases query with its Case results inside a Result wrapper and a
 * totalCount attribute kept as a string.
 */
using CALRAZO.Protocols.Solnonix_3_1.Schema.Common;
using System;
using System.Xml.Serialization;

namespace CALRAZO.Protocols.Solnonix_3_1.Schema.Output
{
    [Serializable]
    public class GetPaidObligationCasesResponse : GetPaidObligationCases
    {
        [XmlArrayItem("Case", IsNullable = false)]
        public ResponsePaidObligationCase[] Result { get; set; }
        [XmlAttribute("totalCount", DataType = "nonNegativeInteger")]
        public string TotalCount { get; set; }
    }
}
