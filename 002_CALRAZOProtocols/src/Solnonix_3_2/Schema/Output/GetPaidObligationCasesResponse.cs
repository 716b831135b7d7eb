/*
 * Extends the common paid obligation case query with a Result wrapper of Case elements and a
 * totalCount kept as an xs:nonNegativeInteger string.
 */
namespace CALRAZO.Protocols.Solnonix_3_2.Schema.Output
{
    using System;
    using System.Xml.Serialization;
    using Common = CALRAZO.Protocols.Solnonix_3_2.Schema.Common;

    [Serializable]
    public class GetPaidObligationCasesResponse : Common.GetPaidObligationCases
    {
        [XmlArrayItem("Case", IsNullable = false)]
        public ResponsePaidObligationCase[] Result { get; set; }

        [XmlAttribute("totalCount", DataType = "nonNegativeInteger")]
        public string TotalCount { get; set; }
    }
}
