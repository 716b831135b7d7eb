/*
 * Writes each representative as a repeated Representative element directly inside this element,
 * with no array wrapper.
 */
using System;

namespace CALRAZO.Protocols.Norrilia_1_0.Schema.Common.NegativeInformation
{
    [Serializable]
    public class EntrepreneurRepresentatives
    {
        [System.Xml.Serialization.XmlElementAttribute("Representative")]
        public EntrepreneurRepresentative[] Representatives { get; set; }
    }
}
