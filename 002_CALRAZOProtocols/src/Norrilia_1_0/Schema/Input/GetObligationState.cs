/*
 * XML shape of a request for one obligation's state, naming it only by its userID attribute.
 */
using System.Xml.Serialization;

namespace CALRAZO.Protocols.Norrilia_1_0.Schema.Input
{
    [System.Serializable()]
    public class GetObligationState
    {
        [XmlAttribute("userID")]
        public string UserId { get; set; }
    }
}
