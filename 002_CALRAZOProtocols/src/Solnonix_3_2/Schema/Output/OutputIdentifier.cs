/*
 * Pairs a user identifier with a system identifier, serialized as child elements named after the
 * properties.
 */
namespace CALRAZO.Protocols.Solnonix_3_2.Schema.Output
{
    using System;
    
    
    [Serializable()]
    public partial class OutputIdentifier
    {
        public string UserId { get; set; }

        public string SystemId { get; set; }
    }
}
