/*
 * Identifies who requested a report: one of three minimal party types, chosen by the runtime type
 * of Item, plus the login's full name.
 */
namespace CALRAZO.Protocols.Solnonix_3_2.Schema.Output
{
    using CALRAZO.Protocols.Solnonix_3_2.Schema.Common;
    using System;
    using System.Xml.Serialization;
    
    
    [Serializable()]
    public partial class Requester
    {
        [XmlElement("Consumer", typeof(ConsumerMin))]
        [XmlElement("Entrepreneur", typeof(EntrepreneurMin))]
        [XmlElement("LegalPerson", typeof(LegalPersonMin))]
        public object Item { get; set; }

        public string LoginFullName { get; set; }
    }
}
