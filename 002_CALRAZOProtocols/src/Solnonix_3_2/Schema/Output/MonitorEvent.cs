/*
 * Describes one monitor event by identity number, date and event type.
 */
namespace CALRAZO.Protocols.Solnonix_3_2.Schema.Output
{
    using CALRAZO.Protocols.Solnonix_3_2.Schema.Common;
    using System;
    using System.Xml.Serialization;
    
    
    [Serializable()]
    public partial class MonitorEvent
    {
        public NonConsumerIdentityNumber Number { get; set; }

        /// <summary>
        /// Typed xs:date, so only the day is written and any time of day is dropped.
        /// </summary>
        [XmlElement(DataType = "date")]
        public System.DateTime Date { get; set; }

        public MonitorEventTypeEnum EventType { get; set; }
    }
}
