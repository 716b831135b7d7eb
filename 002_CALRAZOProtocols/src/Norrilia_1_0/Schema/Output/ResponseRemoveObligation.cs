/*
 * Echo of a removal: the obligation userID, the reason type, and free text for another reason.
 */
using System;
using System.Xml.Serialization;
using CALRAZO.Protocols.Norrilia_1_0.Schema.Common;

namespace CALRAZO.Protocols.Norrilia_1_0.Schema.Output
{
    [System.Serializable()]
    public class ResponseRemoveObligation
    {
        [XmlAttribute("userID")]
        public string UserId { get; set; }

        public RemoveReasonEnum ReasonType { get; set; }

        public string OtherReason { get; set; }
    }
}
