/*
 * Filters obligations either by criteria or by a list of user ids; Item's runtime type picks the
 * FilterCriteria or UserIds element.
 */
using System;

namespace CALRAZO.Protocols.Norrilia_1_0.Schema.Common
{
    [System.SerializableAttribute()]
    public class ObligationsInfoFilter
    {
        [System.Xml.Serialization.XmlElementAttribute("FilterCriteria", typeof(ObligationInfoFilterCriteria))]
        [System.Xml.Serialization.XmlElementAttribute("UserIds", typeof(ObligationsInfoUserIdsFilter))]
        public object Item { get; set; }
    }
}
