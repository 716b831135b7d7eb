/*
 * Reasons for adding a paid obligation; numbers differ from same-named ObligationType members.
 */
namespace CALRAZO.Protocols.Norrilia_1_0.Schema.Common
{
    public enum PaidObligationAddReasonEnum
    {
        Bill = 0,
        Contract = 1,
        Invoice = 2
    }
}
