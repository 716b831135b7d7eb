using CALRAZO.Protocols.Solnonix_3_1.Schema.Common;
using System;
using System.Xml.Serialization;

namespace CALRAZO.Protocols.Solnonix_3_1.Schema.Output
{
    [Serializable]
    public class OrderResponse : OrderBase
    {
        /// <summary>
        /// Always written; GetRepeatFile takes only Success orders out of the repeat file.
        /// </summary>
        [XmlAttribute("status")]
        public ResponseStatusEnum Status { get; set; }
    }
}
