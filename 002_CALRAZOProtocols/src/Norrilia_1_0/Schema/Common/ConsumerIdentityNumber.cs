/*
 * Wraps one identity number whose XML element name follows the runtime type stored in Item: a
 * CustomNumber becomes Custom and a string becomes Pesel.
 */
using System;

namespace CALRAZO.Protocols.Norrilia_1_0.Schema.Common
{
    [SerializableAttribute()]
    public class ConsumerIdentityNumber
    {
        [System.Xml.Serialization.XmlElementAttribute("Custom", typeof(CustomNumber))]
        [System.Xml.Serialization.XmlElementAttribute("Pesel", typeof(string))]
        public object Item { get; set; }

        public ConsumerIdentityNumber() { }
    }
}
