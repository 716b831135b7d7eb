/*
 * Describes one contact person. String properties are left out when null, while
 * IsSmsSendingEnabled, a bool, is always written.
 */
using System;

namespace CALRAZO.Protocols.Norrilia_1_0.Schema.Common
{
    [SerializableAttribute()]
    public class Contact
    {
        public string FirstName { get; set; }
        public string Surname { get; set; }
        public string Role { get; set; }
        public string Phone { get; set; }
        public string Email { get; set; }
        public bool IsSmsSendingEnabled { get; set; }
    }
}
