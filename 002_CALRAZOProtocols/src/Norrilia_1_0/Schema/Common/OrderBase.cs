/*
 * Base for orders that carry an ID attribute; XmlInclude lets XmlSerializer accept an
 * InformationManagementOrder where an OrderBase is declared.
 */
using CALRAZO.Protocols.Norrilia_1_0.Schema.Input;
using System;

namespace CALRAZO.Protocols.Norrilia_1_0.Schema.Common
{
    [SerializableAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InformationManagementOrder))]
    public class OrderBase
    {
        [System.Xml.Serialization.XmlAttribute("ID")]
        public string Id { get; set; }

        public OrderBase() { }
    }
}
