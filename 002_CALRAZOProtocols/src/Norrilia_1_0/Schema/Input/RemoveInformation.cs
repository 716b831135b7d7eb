/*
 * Wraps a removal order; Item can only hold a RemoveObligation.
 */
using System.ComponentModel;

namespace CALRAZO.Protocols.Norrilia_1_0.Schema.Input
{
    [System.Serializable]
    public class RemoveInformation
    {
        [System.Xml.Serialization.XmlElementAttribute("RemoveObligation", typeof(RemoveObligation))]
        public object Item { get; set; }

        /// <summary>
        /// With DefaultValue false, the verifyResult attribute is written only when true, and a
        /// missing attribute reads as false.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("verifyResult")]
        [DefaultValue(false)]
        public bool VerifyResult { get; set; }

        public RemoveInformation() { }
    }
}
