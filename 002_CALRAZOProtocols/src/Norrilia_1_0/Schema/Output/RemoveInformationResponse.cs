/*
 * XML shape of a remove result: the shared response fields plus an echoed RemoveObligation
 * element.
 */
using System.Xml.Serialization;

namespace CALRAZO.Protocols.Norrilia_1_0.Schema.Output
{
    [System.Serializable]
    public class RemoveInformationResponse : SimpleResponseInformation
    {
        [XmlElement("RemoveObligation", typeof(ResponseRemoveObligation))]
        public object Item { get; set; }
    }
}
