/*
 * Verification event states; Blocked is 0, so it is the default.
 */
namespace CALRAZO.Protocols.Solnonix_3_0.Schema.Output
{
    public enum VerificationEventStatus
    {
        Blocked,
        Doubtful,
    }
}
