/*
 * Address variant with a type attribute; the constructor sets Regular to match DefaultValue, so
 * XmlSerializer omits the attribute unless another type is set.
 */
namespace CALRAZO.Protocols.Solnonix_3_0.Schema.Common
{
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;

    [Serializable]
    public class NotificationAddress : Address
    {
        public NotificationAddress()
        {
            Type = AddressTypeEnum.Regular;
        }

        [XmlAttribute("type")]
        [DefaultValue(AddressTypeEnum.Regular)]
        public AddressTypeEnum Type { get; set; }
    }
}
