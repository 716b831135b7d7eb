/*
 * Echo of a start-arbitration request, naming the obligation by userID.
 */
using System.Xml.Serialization;

namespace CALRAZO.Protocols.Norrilia_1_0.Schema.Output
{
    [System.Serializable()]
    public class ResponseStartArbitrationStage
    {
        [XmlAttribute("userID")]
        public string UserId { get; set; }
    }
}
