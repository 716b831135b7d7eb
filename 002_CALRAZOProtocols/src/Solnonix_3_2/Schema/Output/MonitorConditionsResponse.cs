/*
 * Returns monitor conditions inside a Result wrapper of MonitorCondition elements, together with a
 * totalCount attribute.
 */
namespace CALRAZO.Protocols.Solnonix_3_2.Schema.Output
{
    using CALRAZO.Protocols.Solnonix_3_2.Schema.Common;
    using System;
    using System.Xml.Serialization;
    
    
    [Serializable()]
    [XmlType(AnonymousType = true)]
    public partial class MonitorConditionsResponse : GetMonitorConditions
    {
        [XmlArrayItem("MonitorCondition", IsNullable = false)]
        public MonitorConditionResponse[] Result { get; set; }

        /// <summary>
        /// Held as text typed nonNegativeInteger, so the count passes through without numeric
        /// conversion. A null value omits the attribute.
        /// </summary>
        [XmlAttribute("totalCount", DataType = "nonNegativeInteger")]
        public string TotalCount { get; set; }
    }
}
