/*
 * Error codes for missing debt or currency; their values carry an ObligationBase_ prefix, unlike
 * the other error classes.
 */
namespace CALRAZO.Protocols.Validation
{
    public static class ObligationBaseValidationErrors
    {
        public const string DebtEmpty = "ObligationBase_DebtEmpty";
        public const string DebtCurrencyEmpty = "ObligationBase_DebtCurrencyEmpty";
    }
}
