/*
 * Holds a business identity number; a CustomNumber in Item is written as Custom and a string as
 * TaxId, and reading maps them back the same way.
 */
using System;

namespace CALRAZO.Protocols.Norrilia_1_0.Schema.Common
{
    [Serializable]
    public class NonConsumerIdentityNumber
    {
        [System.Xml.Serialization.XmlElementAttribute("Custom", typeof(CustomNumber))]
        [System.Xml.Serialization.XmlElementAttribute("TaxId", typeof(string))]
        public object Item { get; set; }
    }
}
