/*
 * Validates an ObligationDataType with FluentValidation rules built once in the constructor, and
 * tags each failure with a resource key through WithResKey. Each property gets its own RuleFor
 * chains: a presence check first, then length and pattern checks guarded by When conditions on the
 * value. The two date fields must also parse as yyyy-MM-dd and lie more than 30 or 60 days in the
 * past. IsNumericInt backs the integer check on ObjectionsStatus.
 */
using FluentValidation;
using CALRAZO.Protocols.Helpers;
using CALRAZO.Protocols.Kip_1_0.Entity.DataTypes;
using CALRAZO.Protocols.Kip_1_0.Validation;
using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace CALRAZO.Protocols.Kip_1_0.Validation
{
    public class ObligationDataTypeValidator : AbstractValidator<ObligationDataType>
    {
        public ObligationDataTypeValidator()
        {
            RuleFor(p => p.Title).Cascade(CascadeMode.StopOnFirstFailure).NotEmpty().WithResKey("NotEmpty");
            // Separate chains share no cascade. A title like "ABCD" yields only InvalidLength
            // here, while a null title skips this rule and reports just NotEmpty.
            RuleFor(p => p.Title).Cascade(CascadeMode.StopOnFirstFailure).Length(2, 3).WithResKey("InvalidLength").When(p => !string.IsNullOrEmpty(p.Title));

            RuleFor(p => p.Currency).Cascade(CascadeMode.StopOnFirstFailure).NotEmpty().WithResKey("NotEmpty");
            // StopOnFirstFailure means "EURO" reports InvalidLength and never reaches the letter
            // check, while "E1R" passes length and fails with InvalidFormat; the When guard covers
            // both validators.
            RuleFor(p => p.Currency).Cascade(CascadeMode.StopOnFirstFailure).Length(3).WithResKey("InvalidLength").Matches(@"^[A-Za-z]{3}$").WithResKey("InvalidFormat")
                .When(p => p.Currency.TrimmedOrNull() != null);

            // NotEmpty stops the chain on a null or blank value, and the When applies only to
            // Matches. The pattern allows digits with at most one comma or dot and two decimals,
            // so "1200,50" and ".5" pass and "12.345" fails.
            RuleFor(p => p.Arrears).Cascade(CascadeMode.StopOnFirstFailure).NotEmpty().WithResKey("NotEmpty").NotNull().WithResKey("NotEmpty")
                .Matches(@"^\d*[\,\.]{0,1}\d{0,2}$").When(p => p.Arrears.TrimmedOrNull() != null, ApplyConditionTo.CurrentValidator).WithResKey("InvalidFormat");

            RuleFor(p => p.ObjectionsStatus).Cascade(CascadeMode.StopOnFirstFailure).NotEmpty().WithResKey("NotEmpty");
            // Length and numeric checks are separate rules, so "A" reports both InvalidLength and
            // InvalidFormat, while "-1" passes both because int.Parse accepts a sign.
            RuleFor(p => p.ObjectionsStatus).Cascade(CascadeMode.StopOnFirstFailure).Length(2).WithResKey("InvalidLength").When(p => p.ObjectionsStatus.TrimmedOrNull() != null);
            RuleFor(p => p.ObjectionsStatus).Cascade(CascadeMode.StopOnFirstFailure).Must(IsNumericInt).WithResKey("InvalidFormat").When(p => p.ObjectionsStatus.TrimmedOrNull() != null);

            // ObjectionsAmount has no presence rule, so it is optional; when given, it needs 1 to
            // 15 characters and the same amount pattern as Arrears.
            RuleFor(p => p.ObjectionsAmount).Cascade(CascadeMode.StopOnFirstFailure).Length(1, 15).WithResKey("InvalidLength").When(p => p.ObjectionsAmount.TrimmedOrNull() != null);
            RuleFor(p => p.ObjectionsAmount).Cascade(CascadeMode.StopOnFirstFailure).Matches(@"^\d*[\,\.]{0,1}\d{0,2}$").When(p => p.ObjectionsAmount.TrimmedOrNull() != null)
                .WithResKey("InvalidFormat");

            RuleFor(p => p.PaymentDate).Cascade(CascadeMode.StopOnFirstFailure).NotEmpty().WithResKey("NotEmpty");
            RuleFor(p => p.PaymentDate).Cascade(CascadeMode.StopOnFirstFailure).Matches(@"^\d\d\d\d-\d\d-\d\d$").When(p => p.PaymentDate.TrimmedOrNull() != null)
                .WithResKey("InvalidFormat");

            RuleFor(p => p.CallSent).Cascade(CascadeMode.StopOnFirstFailure).NotEmpty().WithResKey("NotEmpty");
            RuleFor(p => p.CallSent).Cascade(CascadeMode.StopOnFirstFailure).Matches(@"^\d\d\d\d-\d\d-\d\d$").When(p => p.CallSent.TrimmedOrNull() != null)
                .WithResKey("InvalidFormat");

            // The date rules run only on a yyyy-MM-dd value, so a format failure is reported once;
            // a value of that shape that is no date, like "2024-02-30", fails the parse.
            RuleFor(p => p.CallSent).Cascade(CascadeMode.StopOnFirstFailure).Must(o =>
                {
                    // A new DateTimeFormatInfo is culture-independent, so the parse does not
                    // follow the thread culture.
                    DateTimeFormatInfo isoDateFormat = new DateTimeFormatInfo { ShortDatePattern = "yyyy-MM-dd" };
                    DateTime datetime;
                    if (!DateTime.TryParseExact(o, "yyyy-MM-dd", isoDateFormat, DateTimeStyles.None, out datetime))
                        return false;
                    // Today and the parsed value both fall at midnight and the comparison is
                    // strict, so a date exactly 30 days ago fails, 31 days ago passes, and future
                    // dates fail.
                    return DateTime.Today.AddDays(-30) > datetime;
                }
            ).When(p => p.CallSent != null && Regex.IsMatch(p.CallSent, @"^\d{4}-\d{2}-\d{2}$")).WithResKey("CallSentDateIsInvalid");

            RuleFor(p => p.PaymentDate).Cascade(CascadeMode.StopOnFirstFailure).Must(o =>
                {
                    DateTimeFormatInfo isoDateFormat = new DateTimeFormatInfo { ShortDatePattern = "yyyy-MM-dd" };
                    DateTime datetime;
                    if (!DateTime.TryParseExact(o, "yyyy-MM-dd", isoDateFormat, DateTimeStyles.None, out datetime))
                        return false;
                    // Same check with a 60-day cutoff: 60 days ago fails and 61 passes.
                    return DateTime.Today.AddDays(-60) > datetime;
                }
            ).When(p => p.PaymentDate != null && Regex.IsMatch(p.PaymentDate, @"^\d{4}-\d{2}-\d{2}$")).WithResKey("PaymentDateIsInvalid");
        }

        /// <summary>
        /// int.Parse uses the current culture and allows surrounding whitespace and a leading sign;
        /// any exception, whether from bad format, overflow past Int32 or null, is caught and
        /// turned into false.
        /// </summary>
        public static bool IsNumericInt(string s)
        {
            try
            {
                int.Parse(s);
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
