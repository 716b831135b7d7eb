/*
 * Obligation date error codes; the same strings as ExecutiveObligationValidationErrors, so the
 * value alone does not tell them apart.
 */
namespace CALRAZO.Protocols.Validation
{
    public static class ObligationValidationErrors
    {
        public const string CallSentDateIsInvalid = "CallSentDateIsInvalid";
        public const string PaymentDateIsInvalid = "PaymentDateIsInvalid";
    }
}
