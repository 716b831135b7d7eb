/*
 * XML shape of an add result: the shared response fields plus the echoed Obligation or
 * RegulationsAcceptance.
 */
using System.Xml.Serialization;

namespace CALRAZO.Protocols.Norrilia_1_0.Schema.Output
{
    [System.Serializable]
    public class AddInformationResponse : SimpleResponseInformation
    {
        [XmlElement("Obligation", typeof(ResponseObligation))]
        [XmlElement("RegulationsAcceptance", typeof(ResponseRegulationsAcceptance))]
        public object Item { get; set; }
    }
}
