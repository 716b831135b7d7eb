/*
 * XML shape of an add request: one child element, Obligation or RegulationsAcceptance, picked by
 * the runtime type of Item, and an optional verifyResult attribute.
 */
using System.ComponentModel;
using System.Xml.Serialization;

namespace CALRAZO.Protocols.Norrilia_1_0.Schema.Input
{
    [System.Serializable]
    public class AddInformation
    {
        [XmlElement("Obligation", typeof(AddObligation))]
        [XmlElement("RegulationsAcceptance", typeof(RegulationsAcceptance))]
        public object Item { get; set; }

        /// <summary>
        /// With a default of false, the serializer leaves the attribute out when it is false, and
        /// an absent attribute reads back as false.
        /// </summary>
        [XmlAttribute("verifyResult")]
        [DefaultValueAttribute(false)]
        public bool VerifyResult { get; set; }
    }
}
