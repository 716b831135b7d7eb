/*
 * Adds a loginName attribute to a monitor condition returned in a response. A null LoginName omits
 * the attribute.
 */
namespace CALRAZO.Protocols.Solnonix_3_2.Schema.Output
{
    using CALRAZO.Protocols.Solnonix_3_2.Schema.Common;
    using System;
    using System.Xml.Serialization;
    
    
    [Serializable()]
    public partial class MonitorConditionResponse : MonitorCondition
    {
        [XmlAttribute("loginName")]
        public string LoginName { get; set; }
    }
}
