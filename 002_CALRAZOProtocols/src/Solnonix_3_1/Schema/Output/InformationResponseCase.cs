/*
 * Response case that adds a notifyDebtor attribute. The constructor's false matches DefaultValue,
 * so the attribute is written only when true.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace CALRAZO.Protocols.Solnonix_3_1.Schema.Output
{
    [Serializable]
    public class InformationResponseCase : ResponseCase
    {
        public InformationResponseCase()
        {
            this.NotifyDebtor = false;
        }

        /// <remarks/>
        [XmlAttribute("notifyDebtor")]
        [DefaultValue(false)]
        public bool NotifyDebtor { get; set; }
    }
}
