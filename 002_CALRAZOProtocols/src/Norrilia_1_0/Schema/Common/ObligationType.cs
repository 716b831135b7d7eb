/*
 * Obligation kinds with explicit values; 10, 11 and 14 are skipped, so casting those numbers gives
 * an unnamed value rather than failing.
 */
namespace CALRAZO.Protocols.Norrilia_1_0.Schema.Common
{
    public enum ObligationType
    {
        Other = 0,
        Invoice = 1,
        Bill = 2,
        Contract = 3,
        StipulatedPenalty = 4,
        InterestNote = 5,
        Bond = 6,
        DebtAcknowledgment = 7,
        Agreement = 8,
        CourtDecision = 9,
        WritOfExecution = 12,
        LegalCosts = 13,
        ExecutionCosts = 15,
        Alimony = 16
    }
}
