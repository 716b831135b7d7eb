/*
 * Writes company representatives as repeated Representative elements directly inside this element.
 */
using System;

namespace CALRAZO.Protocols.Norrilia_1_0.Schema.Common.NegativeInformation
{
    [Serializable]
    public class LegalPersonRepresentatives
    {
        [System.Xml.Serialization.XmlElementAttribute("Representative")]
        public LegalPersonRepresentative[] Representatives { get; set; }
    }
}
