/*
 * Error codes for a single positive obligation: a custom reason is required when the reason is
 * Other, debt and total debt must be above zero, the debt may not exceed the total, installments
 * must add up, and paid and due dates are bounded against the delivery date. Values are compared
 * as plain strings, so changing any text changes the code reported to callers.
 */
namespace CALRAZO.Protocols.Validation
{
    public static class PositiveObligationValidationErrors
    {
        public const string CustomReasonCantBeNullWhenReasonIsOther = "CustomReasonCantBeNullWhenReasonIsOther";
        public const string DebtAmountMustBeGreaterThanZero = "DebtAmountMustBeGreaterThanZero";
        public const string DebtAmountMustBeLessOrEqualToTotalDebt = "DebtAmountMustBeLessOrEqualToTotalDebt";
        public const string InvalidReasonType = "InvalidReasonType";
        public const string InvalidSumOfInstallments = "InvalidSumOfInstallments";
        public const string PaidDateMustBeLessThanDeliveryDate = "PaidDateMustBeLessThanDeliveryDate";
        public const string PaidDateMustBeLessThanDueDatePlus60Days = "PaidDateMustBeLessThanDueDatePlus60Days";
        public const string PaidDateMustBeNoMoreThanOneYearOlderThanDeliveryDate = "DueDateMustBeNoMoreThanOneYearOlderThanDeliveryDate";
        public const string TotalDebtAmountMustBeGreaterThanZero = "TotalDebtAmountMustBeGreaterThanZero";
    }
}
