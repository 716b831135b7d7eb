/*
 * Wraps one update order, chosen from nine kinds that include payments, hold changes, obligation
 * and information updates and arbitration settings.
 */
using System.ComponentModel;

namespace CALRAZO.Protocols.Norrilia_1_0.Schema.Input
{
    [System.Serializable]
    public class UpdateInformation
    {
        /// <summary>
        /// On write, the element name follows Item's runtime type, so a PartialPayment becomes
        /// PartialPayment; on read, the element name decides which class is created. A type not
        /// listed here cannot be serialized.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("PartialPayment", typeof(PartialPayment))]
        [System.Xml.Serialization.XmlElementAttribute("FullPayment", typeof(FullPayment))]
        [System.Xml.Serialization.XmlElementAttribute("HoldObligation", typeof(HoldObligation))]
        [System.Xml.Serialization.XmlElementAttribute("UnholdObligation", typeof(UnholdObligation))]
        [System.Xml.Serialization.XmlElementAttribute("UpdateObligation", typeof(UpdateObligation))]
        [System.Xml.Serialization.XmlElementAttribute("UpdateNegativeInformation", typeof(UpdateNegativeInformation))]
        [System.Xml.Serialization.XmlElementAttribute("UpdatePositiveInformation", typeof(UpdatePositiveInformation))]
        [System.Xml.Serialization.XmlElementAttribute("StartArbitrationStage", typeof(StartArbitrationStage))]
        [System.Xml.Serialization.XmlElementAttribute("UpdateTransferToArbitrationStageMethod", typeof(UpdateTransferToArbitrationStageMethod))]
        public object Item { get; set; }

        /// <summary>
        /// Written only when true; a missing attribute reads as false.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("verifyResult")]
        [DefaultValue(false)]
        public bool VerifyResult { get; set; }

        public UpdateInformation() { }
    }
}
