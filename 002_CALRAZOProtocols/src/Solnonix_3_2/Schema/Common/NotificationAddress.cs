/*
 * Adds an XML "type" attribute to Address, defaulting to Regular.
 */
using System.Xml.Serialization;
using System.ComponentModel;

namespace CALRAZO.Protocols.Solnonix_3_2.Schema.Common
{
    [System.Serializable()]
    public class NotificationAddress : Address
    {
        public NotificationAddress()
        {
            // Must match the DefaultValue below: XmlSerializer omits that value on output, so a
            // missing attribute reads back as this.
            Type = AddressTypeEnum.Regular;
        }

        [XmlAttribute("type")]
        [DefaultValue(AddressTypeEnum.Regular)]
        public AddressTypeEnum Type { get; set; }
    }
}
