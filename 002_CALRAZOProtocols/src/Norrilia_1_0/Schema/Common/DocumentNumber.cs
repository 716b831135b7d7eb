/*
 * Holds one document number; Item's runtime type picks the element, with a CustomNumber written as
 * Custom and a DocumentNumberTypeNumber as Number.
 */
using System;

namespace CALRAZO.Protocols.Norrilia_1_0.Schema.Common
{
    [Serializable]
    public class DocumentNumber
    {
        [System.Xml.Serialization.XmlElementAttribute("Custom", typeof(CustomNumber))]
        [System.Xml.Serialization.XmlElementAttribute("Number", typeof(DocumentNumberTypeNumber))]
        public object Item { get; set; }
    }
}
