/*
 * Error codes for executive obligations; both strings match those in ObligationValidationErrors
 * exactly.
 */
namespace CALRAZO.Protocols.Validation
{
    public static class ExecutiveObligationValidationErrors
    {
        public const string CallSentDateIsInvalid = "CallSentDateIsInvalid";
        public const string PaymentDateIsInvalid = "PaymentDateIsInvalid";
    }
}
