/*
 * Error codes for a batch of positive-obligation orders: codes and debtor data must match across
 * all orders, at least one order is needed, obligation ids must not repeat, and debtor type,
 * show-provider type and integer values are checked.
 */
namespace CALRAZO.Protocols.Validation
{
    public static class PositiveObligationOrderValidationErrors
    {
        public const string AllCodesShouldBeTheSame = "AllCodesShouldBeTheSame";
        public const string AllDebtorDataShouldBeTheSame = "AllDebtorDataShouldBeTheSame";
        public const string AtLeastOneOrderMustBeProvided = "AtLeastOneOrderMustBeProvided";
        public const string DuplicatedObligationId = "DuplicatedObligationId";
        public const string InvalidCode = "InvalidCode";
        public const string InvalidDebtorType = "InvalidDebtorType";
        public const string InvalidShowProviderType = "InvalidShowProviderType";
        public const string ProvidedValueIsNotInteger = "ProvidedValueIsNotInteger";
    }
}
