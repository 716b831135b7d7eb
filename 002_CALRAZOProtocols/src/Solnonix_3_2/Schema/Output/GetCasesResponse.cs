/*
 * Extends the common case query with its results: a Result wrapper of Case elements, and a
 * totalCount held as a string because it is typed as xs:nonNegativeInteger.
 */
namespace CALRAZO.Protocols.Solnonix_3_2.Schema.Output
{
    using System;
    using System.Xml.Serialization;
    using Common = CALRAZO.Protocols.Solnonix_3_2.Schema.Common;

    [Serializable]
    public class GetCasesResponse : Common.GetCases
    {
        [XmlArrayItem("Case", IsNullable = false)]
        public ResponseCase[] Result { get; set; }

        [XmlAttribute("totalCount", DataType = "nonNegativeInteger")]
        public string TotalCount { get; set; }
    }
}
