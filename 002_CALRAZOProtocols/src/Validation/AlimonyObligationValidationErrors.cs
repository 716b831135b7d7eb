/*
 * Alimony validation error codes; each string equals its constant's name.
 */
namespace CALRAZO.Protocols.Validation
{
    public static class AlimonyObligationValidationErrors
    {
        public const string CallSentDateIsInvalid = "CallSentDateIsInvalid";

        public const string PaymentDateIsInvalid = "PaymentDateIsInvalid";
    }
}
