/*
 * Extends the base obligation rules with checks on Type, Title and the age of two dates. The base
 * validator is registered first. Further rules require at least one of Type or Title, each up to
 * 128 characters. They also require CallSent and PaymentDate to be real dates lying more than 30
 * and 60 days in the past.
 */
using FluentValidation;
using CALRAZO.Protocols.Validation;
using CALRAZO.Protocols.Dormelia_3_0.Entity.DataTypes;
using System;
using System.Globalization;
using System.Text.RegularExpressions;
using FluentValidation.Resources;
using CALRAZO.Protocols.Helpers;
using CALRAZO.Protocols.Validation;
using CALRAZO.Protocols.Dormelia_3_0.Entity.DataTypes;
using CALRAZO.Protocols.Dormelia_3_0.Entity.DataTypes;

namespace CALRAZO.Protocols.Dormelia_3_0.Validation
{
    public class ObligationDataTypeValidator : CompositeValidator<ObligationDataType>
    {
        public ObligationDataTypeValidator()
            : base()
        {
            RegisterBaseValidator(new ObligationBaseDataTypeValidator());

            RuleFor(p => p.Type)
                .Length(1, 128)
                .WithResKey("InvalidLength")
                .When(p => p.Type != null);

            RuleFor(p => p.Title)
                .Length(1, 128)
                .WithResKey("InvalidLength")
                .When(p => p.Title != null);

            // The two NotEmpty rules together demand Type or Title, and if both are null, each
            // yields an InvalidLength failure.
            RuleFor(p => p.Title)
                .NotEmpty().WithResKey("InvalidLength")
                .When(p => p.Type == null);

            RuleFor(p => p.Type)
                .NotEmpty().WithResKey("InvalidLength")
                .When(p => p.Title == null);

            // Runs only when the string already has the yyyy-MM-dd shape, so malformed values are
            // left to the base rules. The comparison is strict: with today as day D, a date of
            // D-30 fails and D-31 passes.
            RuleFor(p => p.CallSent)
                .Must(o =>
                {
                    var format = new DateTimeFormatInfo
                    { ShortDatePattern = "yyyy-MM-dd" };
                    DateTime dt;
                    // A value that has the right shape but is not a real calendar date fails this
                    // rule.
                    if (!DateTime.TryParse(o, format, DateTimeStyles.None, out dt))
                        return false;
                    return DateTime.Today.AddDays(-30) > dt;
                })
                .When(p => p.CallSent != null && Regex.IsMatch(p.CallSent, @"^\d\d\d\d-\d\d-\d\d$"))
                .WithResKey("CallSentDateIsInvalid");

            RuleFor(p => p.PaymentDate)
                .Must(o =>
                {
                    var format = new DateTimeFormatInfo
                    { ShortDatePattern = "yyyy-MM-dd" };
                    DateTime dt;
                    if (!DateTime.TryParse(o, format, DateTimeStyles.None, out dt))
                        return false;
                    // Same strict test with a 60-day window, so D-60 fails and D-61 passes.
                    return DateTime.Today.AddDays(-60) > dt;
                })
                .When(p => p.PaymentDate != null && Regex.IsMatch(p.PaymentDate, @"^\d\d\d\d-\d\d-\d\d$"))
                .WithResKey("PaymentDateIsInvalid");
        }
    }
}
