/*
 * Echo of an unhold request, naming the obligation by userID.
 */
using System.Xml.Serialization;

namespace CALRAZO.Protocols.Norrilia_1_0.Schema.Output
{
    [System.Serializable()]
    public class ResponseUnholdObligation
    {
        [XmlAttribute("userID")]
        public string UserId { get; set; }
    }
}
