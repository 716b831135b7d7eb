/*
 * Error codes for checking a waiting-room case: debtor presence and type, missing or invalid
 * codes, fields not allowed for an operation code, required or forbidden residence, seat and
 * notification addresses, zip codes, dates later than today, and the need for a tax id or PESEL.
 */
namespace CALRAZO.Protocols.Validation
{
    public static class WaitingRoomCaseValidationErrors
    {
        /// <summary>
        /// This text also appears in PositiveDebtorValidationErrors, and InvalidCode,
        /// InvalidDebtorType and InvalidZipCode below repeat strings from other classes, so a value
        /// does not identify its source class.
        /// </summary>
        public const string AtLeastOneAddressMustBeProvided = "AtLeastOneAddressMustBeProvided";
        public const string DateMustBeLowerOrEqualsThanCurrentDate = "DateMustBeLowerOrEqualsThanCurrentDate";
        public const string DebtorMissing = "DebtorMissing";
        public const string FieldIsNotAvailable = "FieldIsNotAvailable";
        public const string FieldIsNotAvailableForThisOperationCode = "FieldIsNotAvailableForThisOperationCode";
        public const string FieldIsNotEmpty = "FieldIsNotEmpty";
        public const string InvalidCode = "InvalidCode";
        public const string InvalidDebtorType = "InvalidDebtorType";
        public const string InvalidZipCode = "InvalidZipCode";
        public const string MissingCode = "MissingCode";
        public const string NotificationAddressRequired = "NotificationAddressRequired";
        public const string ResidenceAddressIsNotAvailable = "ResidenceAddressIsNotAvailable";
        public const string ResidenceAddressRequired = "ResidenceAddressRequired";
        public const string ResidenceAddressOrSeatAddressIsNotAvailable = "ResidenceAddressOrSeatAddressIsNotAvailable";
        public const string SeatAddressIsNotAvailable = "SeatAddressIsNotAvailable";
        public const string SeatAddressRequired = "SeatAddressRequired";
        public const string TaxIdOrPeselMustBeProvided = "TaxIdOrPeselMustBeProvided";
    }
}
