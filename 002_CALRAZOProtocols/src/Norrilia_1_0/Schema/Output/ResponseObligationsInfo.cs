/*
 * Answer to an ObligationsInfo query. It keeps the query's fields and adds a Result wrapper of
 * ObligationInfo elements.
 */
using System;
using System.Xml.Serialization;
using CALRAZO.Protocols.Norrilia_1_0.Schema.Common;

namespace CALRAZO.Protocols.Norrilia_1_0.Schema.Output
{
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class ResponseObligationsInfo : GetObligationsInfo
    {
        [XmlArrayItem("ObligationInfo", IsNullable = false)]
        public ObligationInfo[] Result { get; set; }
    }
}
