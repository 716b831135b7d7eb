/*
 * Extends the GetCases query with its Case results, written inside a Result wrapper, and adds a
 * totalCount attribute.
 */
using CALRAZO.Protocols.Solnonix_3_1.Schema.Common;
using System;
using System.Xml.Serialization;

namespace CALRAZO.Protocols.Solnonix_3_1.Schema.Output
{
    [Serializable]
    public class GetCasesResponse : GetCases
    {
        [XmlArrayItem("Case", IsNullable = false)]
        public ResponseCase[] Result { get; set; }
        /// <summary>
        /// Kept as a string because XmlSerializer maps nonNegativeInteger to string.
        /// </summary>
        [XmlAttribute("totalCount", DataType = "nonNegativeInteger")]
        public string TotalCount { get; set; }
    }
}
