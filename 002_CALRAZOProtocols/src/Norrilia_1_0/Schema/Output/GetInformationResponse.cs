/*
 * XML shape of a read result, holding one of three elements: an Error, an ObligationState answer
 * or an ObligationsInfo answer.
 */
using System.Xml.Serialization;

namespace CALRAZO.Protocols.Norrilia_1_0.Schema.Output
{
    [System.Serializable]
    public class GetInformationResponse
    {
        [XmlElement("Error", typeof(Error))]
        [XmlElement("ObligationState", typeof(ResponseObligationState))]
        [XmlElement("ObligationsInfo", typeof(ResponseObligationsInfo))]
        public object Item { get; set; }
    }
}
