/*
 * Notification channel choice: Address, Email or RegisteredAddress, kept out of exported XML
 * schemas.
 */
using System.Xml.Serialization;

namespace CALRAZO.Protocols.Solnonix_2_1.Schema.Input
{
    [XmlType(IncludeInSchema = false)]
    public enum NotificationChoiceType
    {
        /// <remarks/>
        Address,

        /// <remarks/>
        Email,

        /// <remarks/>
        RegisteredAddress,
    }
}
