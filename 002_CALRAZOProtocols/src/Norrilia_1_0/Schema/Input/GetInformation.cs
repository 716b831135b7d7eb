/*
 * XML shape of a read request, holding either an ObligationState query or an ObligationsInfo query
 * element.
 */
using System.Xml.Serialization;
using CALRAZO.Protocols.Norrilia_1_0.Schema.Common;

namespace CALRAZO.Protocols.Norrilia_1_0.Schema.Input
{
    [System.Serializable()]
    public class GetInformation
    {
        [XmlElement("ObligationState", typeof(GetObligationState))]
        [XmlElement("ObligationsInfo", typeof(GetObligationsInfo))]
        public object Item { get; set; }
    }
}
