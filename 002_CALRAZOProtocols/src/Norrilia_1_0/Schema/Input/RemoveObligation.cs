/*
 * Removes an obligation for the user given by the userID attribute, with an enum reason and an
 * optional free-text reason.
 */
using CALRAZO.Protocols.Norrilia_1_0.Schema.Common;

namespace CALRAZO.Protocols.Norrilia_1_0.Schema.Input
{
    [System.Serializable]
    public class RemoveObligation
    {
        [System.Xml.Serialization.XmlAttribute("userID")]
        public string UserId { get; set; }

        public RemoveReasonEnum ReasonType { get; set; }

        public string OtherReason { get; set; }

        public RemoveObligation() { }
    }
}
