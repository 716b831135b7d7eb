/*
 * Kinds of underlying obligation; Other is zero and therefore the default value.
 */
namespace CALRAZO.Entity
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

        /// <summary>
        /// The values 10, 11 and 14 have no member, so the numbering is not contiguous.
        /// </summary>
        WritOfExecution = 12,

        LegalCosts = 13,

        ExecutionCosts = 15,

        Alimony = 16
    }
}
