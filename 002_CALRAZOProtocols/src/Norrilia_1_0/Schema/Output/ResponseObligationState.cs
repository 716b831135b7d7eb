/*
 * An obligation state answer, with the userID attribute added to identify the obligation.
 */
using System.Xml.Serialization;

namespace CALRAZO.Protocols.Norrilia_1_0.Schema.Output
{
    [System.Serializable()]
    public class ResponseObligationState : ObligationState
    {
        [XmlAttribute("userID")]
        public string UserId { get; set; }
    }
}
