/*
 * Base for the three order responses shown. It adds a status attribute which, as a non-nullable
 * enum with no Specified switch, is always written.
 */
namespace CALRAZO.Protocols.Solnonix_3_2.Schema.Output
{
    using CALRAZO.Protocols.Solnonix_3_2.Schema.Common;
    using System;
    using System.Xml.Serialization;
    
    
    [Serializable()]
    public partial class OrderResponse : OrderBase
    {
        [XmlAttribute("status")]
        public ResponseStatusEnum Status { get; set; }
    }
}
