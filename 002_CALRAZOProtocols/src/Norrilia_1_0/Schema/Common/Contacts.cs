/*
 * Writes contacts as repeated Contact elements directly inside this element, with no extra array
 * wrapper.
 */
using System;

namespace CALRAZO.Protocols.Norrilia_1_0.Schema.Common
{
    [SerializableAttribute()]
    public class Contacts
    {
        [System.Xml.Serialization.XmlElementAttribute("Contact")]
        public Contact[] Contact { get; set; }
    }
}
