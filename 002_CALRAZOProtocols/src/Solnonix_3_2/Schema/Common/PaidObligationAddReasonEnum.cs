/*
 * Paid-obligation add reasons: Bill 0, Contract 1, Invoice 2.
 */
namespace CALRAZO.Protocols.Solnonix_3_2.Schema.Common
{
    /// <remarks/>
    public enum PaidObligationAddReasonEnum {
        Bill,
        Contract,
        Invoice,
    }
}
