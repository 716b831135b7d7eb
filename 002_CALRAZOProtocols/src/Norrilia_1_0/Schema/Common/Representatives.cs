/*
 * Writes representatives as repeated Representative elements with no array wrapper.
 */
using System;

namespace CALRAZO.Protocols.Norrilia_1_0.Schema.Common
{
    [Serializable]
    public class Representatives
    {
        [System.Xml.Serialization.XmlElementAttribute("Representative")]
        public Representative[] Representative { get; set; }
    }
}
