/*
 * Validates the amounts, dates and codes of one obligation, all held as strings. Each property
 * chain stops at its first failure, so format checks run before the checks that parse the value.
 * The helper predicates parse with DateTime.Parse or an invariant-culture decimal parse, and each
 * one sits behind a When that first confirms the value parses. Date checks compare against the
 * current local date, so the same input can pass one day and fail later.
 */
using System;
using System.Globalization;

using FluentValidation;

using CALRAZO.Protocols.Common;
using CALRAZO.Protocols.Helpers;
using CALRAZO.Protocols.Resource;
using CALRAZO.Protocols.Validation;

namespace CALRAZO.Protocols.Neal_1_0.Entity.Validation
{
    public class PObligationValidatorBase : AbstractValidator<PObligation>
    {
        private const decimal AmountZero = 0;
        private const int SixtyDays = 60;

        public PObligationValidatorBase()
        {
            // Currency is optional: both checks run only when TrimmedOrNull gives a value, which
            // must then be three characters and a CurrencyEnum member name.
            RuleFor(x => x.Currency)
               .Cascade(CascadeMode.StopOnFirstFailure)
               .Length(3).WithResKey("InvalidLength").When(x => x.Currency.TrimmedOrNull() != null)
               .Must(BeValidCurrency).WithResKey("InvalidFormat").When(x => x.Currency.TrimmedOrNull() != null);

            // DebtAmount must match digits with at most one comma or dot and up to two decimals.
            // Once it parses, 12,5 becomes 12.5 and must exceed zero, and when TotalDebt also
            // parses, 150 against 100 fails.
            RuleFor(x => x.DebtAmount)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .NotEmpty().WithResKey("NotEmpty")
                .Matches(@"^\d*[\,\.]{0,1}\d{0,2}$").WithResKey("InvalidFormat")
                .Must(x => IsDecimalGreater(x, AmountZero)).When(x => IsDecimal(x.DebtAmount), ApplyConditionTo.CurrentValidator).WithResKey("DebtAmountMustBeGreaterThanZero")
                .Must((po, pa) => IsDebtLessOrEqualToTotalDebt(po.DebtAmount, po.TotalDebt)).When(x => IsDecimal(x.DebtAmount) && IsDecimal(x.TotalDebt), ApplyConditionTo.CurrentValidator).WithResKey("DebtAmountMustBeLessOrEqualToTotalDebt");

            RuleFor(x => x.DueDate)
               .Cascade(CascadeMode.StopOnFirstFailure)
               .NotEmpty().WithResKey("NotEmpty")
               .Matches(@"^\d\d\d\d-\d\d-\d\d$").WithResKey("InvalidFormat");

            RuleFor(x => x.ObligationId)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Length(1, 128).When(x => x.ObligationId.TrimmedOrNull() != null).WithResKey("InvalidLength");

            // OtherReason is capped at 32 characters when given; the NotEmpty condition applies to
            // that validator alone, so a value is required only when Reason is 4.
            RuleFor(x => x.OtherReason)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Length(0, 32).WithResKey("InvalidLength").When(x => x.OtherReason.TrimmedOrNull() != null)
                .NotEmpty().WithResKey("CustomReasonCantBeNullWhenReasonIsOther")
                .When(x => x.Reason == "4", ApplyConditionTo.CurrentValidator);

            // After the four-two-two digit pattern, a parsed PaidDate must be earlier than DueDate
            // plus 60 days when DueDate parses. It must also not be after today, and not more than
            // a year before today.
            RuleFor(x => x.PaidDate)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .NotEmpty().WithResKey("NotEmpty")
                .Matches(@"^\d\d\d\d-\d\d-\d\d$").WithResKey("InvalidFormat")
                .Must((po, pa) => IsPaidDateLessThanDueDate(po.PaidDate, po.DueDate)).When(x => IsDate(x.PaidDate) && IsDate(x.DueDate), ApplyConditionTo.CurrentValidator).WithResKey("PaidDateMustBeLessThanDueDatePlus60Days")
                .Must(IsDateLessOrEqualThanDeliveryDate).When(x => IsDate(x.PaidDate), ApplyConditionTo.CurrentValidator).WithResKey("PaidDateMustBeLessThanDeliveryDate")
                .Must(IsPaidDateGreaterThan12Months).When(x => IsDate(x.PaidDate), ApplyConditionTo.CurrentValidator).WithResKey("DueDateMustBeNoMoreThanOneYearOlderThanDeliveryDate");

            RuleFor(x => x.Reason)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Length(1).WithResKey("InvalidLength").When(x => x.Reason.TrimmedOrNull() != null)
                .Must(x => Reason.Codes.Contains(x)).WithResKey("InvalidReasonType").When(x => x.Reason.TrimmedOrNull() != null);

            // SumOfInstallments is a one-character flag that must be exactly 0 or 1.
            RuleFor(x => x.SumOfInstallments)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .NotEmpty().WithResKey("NotEmpty")
                .Length(1).WithResKey("InvalidLength")
                .Must(x => x == "1" || x == "0").WithResKey("InvalidSumOfInstallments");

            RuleFor(x => x.TotalDebt)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .NotEmpty().WithResKey("NotEmpty")
                .Matches(@"^\d*[\,\.]{0,1}\d{0,2}$").WithResKey("InvalidFormat")
                .Must(x => IsDecimalGreater(x, AmountZero)).When(x => IsDecimal(x.TotalDebt), ApplyConditionTo.CurrentValidator).WithResKey("TotalDebtAmountMustBeGreaterThanZero");
        }

        private bool BeValidCurrency(string currency)
        {
            // Enum.IsDefined with a string compares against CurrencyEnum member names
            // case-sensitively.
            return Enum.IsDefined(typeof(CurrencyEnum), currency);
        }

        private bool IsDate(string value)
        {
            return DateTime.TryParse(value, out _);
        }

        private bool IsPaidDateLessThanDueDate(string paid, string due)
        {
            // The comparison is strict: a payment 59 days after DueDate passes, and one 60 days
            // after fails.
            return DateTime.Parse(paid) < DateTime.Parse(due).AddDays(SixtyDays);
        }

        private bool IsDateLessOrEqualThanDeliveryDate(string date)
        {
            var tmpDate = DateTime.Parse(date);
            // Only calendar dates are compared, so a PaidDate of today passes and one of tomorrow
            // fails.
            return tmpDate.Date <= DateTime.Now.Date;
        }

        private bool IsPaidDateGreaterThan12Months(string date)
        {
            var tmpDate = DateTime.Parse(date).Date;
            // The lower bound is the same day one year back: a date exactly a year ago passes, and
            // one a day earlier fails.
            return tmpDate >= DateTime.Now.Date.AddYears(-1);
        }

        private bool IsDecimal(string value)
        {
            // Null or empty returns false, so the guarded Must validators are skipped instead of
            // parsing.
            if (string.IsNullOrEmpty(value))
            {
                return false;
            }

            // Commas are substituted by dots and parsed with the invariant culture, so either
            // separator is accepted.
            return decimal.TryParse(value.Replace(",", "."), NumberStyles.Number, CultureInfo.InvariantCulture, out _);
        }

        private bool IsDecimalGreater(string value, decimal valueToCompare)
        {
            // Callers reach this only after IsDecimal succeeds on the same value, so Parse
            // receives input already known to parse.
            var tmpVal = decimal.Parse(value.Replace(",", "."), NumberStyles.Number, CultureInfo.InvariantCulture);
            return tmpVal > valueToCompare;
        }

        private bool IsDebtLessOrEqualToTotalDebt(string debt, string total)
        {
            var debtValue = decimal.Parse(debt.Replace(",", "."), NumberStyles.Number, CultureInfo.InvariantCulture);
            var totalValue = decimal.Parse(total.Replace(",", "."), NumberStyles.Number, CultureInfo.InvariantCulture);

            // Equal amounts pass, so a debt equal to the total is allowed.
            return debtValue <= totalValue;
        }
    }
}
