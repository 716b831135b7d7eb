/*
 * Adds a notifyDebtor attribute to a response case. It is emitted only when true, and the
 * constructor makes an absent attribute read as false.
 */
namespace CALRAZO.Protocols.Solnonix_3_2.Schema.Output
{
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;
    
    
    [Serializable()]
    public partial class InformationResponseCase : ResponseCase
    {
        [XmlAttribute("notifyDebtor")]
        [DefaultValue(false)]
        public bool NotifyDebtor { get; set; }

        public InformationResponseCase()
        {
            this.NotifyDebtor = false;
        }
    }
}
