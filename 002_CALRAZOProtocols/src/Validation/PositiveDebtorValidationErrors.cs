/*
 * Error codes for debtor data: no address, too few lines, a bad country or zip code, or a PESEL of
 * the wrong length.
 */
namespace CALRAZO.Protocols.Validation
{
    public static class PositiveDebtorValidationErrors
    {
        public const string AtLeastOneAddressMustBeProvided = "AtLeastOneAddressMustBeProvided";
        public const string AtLeastTwoLinesMustBeProvided = "AtLeastTwoLinesMustBeProvided";
        public const string InvalidCountryCode = "InvalidCountryCode";
        public const string InvalidZipCode = "InvalidZipCode";
        public const string PeselLengthMustBeValid = "PeselLengthMustBeValid";
    }
}
