/*
 * Response base that adds a status attribute to the shared order data.
 */
using System;
using CALRAZO.Protocols.Norrilia_1_0.Schema.Common;
using System.Xml.Serialization;

namespace CALRAZO.Protocols.Norrilia_1_0.Schema.Output
{
    [System.Serializable()]
    public class OrderResponse : OrderBase
    {
        /// <summary>
        /// GetRepeatFile treats only Success as done; any other status keeps the order in the
        /// repeat file.
        /// </summary>
        [XmlAttribute("status")]
        public ResponseStatusEnum Status { get; set; }
    }
}
