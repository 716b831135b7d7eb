/*
 * Removal reasons: Paid is 0 and the default, then Cession, Other.
 */
namespace CALRAZO.Protocols.Solnonix_3_0.Schema.Common
{
    /// <remarks/>
    public enum RemoveReasonEnum
    {
        Paid,    
        Cession, 
        Other
    }
}
