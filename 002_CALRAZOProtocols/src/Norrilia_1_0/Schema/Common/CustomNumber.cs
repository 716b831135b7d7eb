/*
 * Written as an element whose type attribute carries Type and whose text content is Value.
 */
using System;

namespace CALRAZO.Protocols.Norrilia_1_0.Schema.Common
{
    [Serializable]
    public class CustomNumber
    {
        [System.Xml.Serialization.XmlAttribute("type")]
        public string Type { get; set; }

        [System.Xml.Serialization.XmlText]
        public string Value { get; set; }

        public CustomNumber() { }
    }
}
