/*
 * Writes each id as a repeated UserId element directly inside the UserIds element.
 */
using System;

namespace CALRAZO.Protocols.Norrilia_1_0.Schema.Common
{
    [SerializableAttribute()]
    public class ObligationsInfoUserIdsFilter
    {
        [System.Xml.Serialization.XmlElementAttribute("UserId")]
        public string[] UserId { get; set; }
    }
}
