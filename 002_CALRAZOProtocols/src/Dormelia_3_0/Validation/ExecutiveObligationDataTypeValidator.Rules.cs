/*
 * Validates an executive obligation record with FluentValidation. It first registers the base
 * obligation validator, then adds its own rules: three required text fields of up to 128
 * characters, a required date in yyyy-mm-dd shape, and two optional dates that must lie far enough
 * in the past.
 */
using System;
using FluentValidation;
using System.Text.RegularExpressions;
using CALRAZO.Protocols.Helpers;
using CALRAZO.Protocols.Validation;
using CALRAZO.Protocols.Validation.Helpers;
using CALRAZO.Protocols.Dormelia_3_0.Entity.DataTypes;

namespace CALRAZO.Protocols.Dormelia_3_0.Validation
{
    public class ExecutiveObligationDataTypeValidator : CompositeValidator<ExecutiveObligationDataType>
    {
        public ExecutiveObligationDataTypeValidator()
        {
            RegisterBaseValidator(new ObligationBaseDataTypeValidator());

            RuleFor(p => p.Type).NotEmpty().WithResKey("NotEmpty");
            RuleFor(p => p.Type).Length(1, 128).WithResKey("InvalidLength");

        RuleFor(p => p.Signature).NotEmpty().WithResKey("NotEmpty");
            RuleFor(p => p.Signature).Length(1, 128).WithResKey("InvalidLength");

        RuleFor(p => p.DecidingAuthority).NotEmpty().WithResKey("NotEmpty");
            RuleFor(p => p.DecidingAuthority).Length(1, 128).WithResKey("InvalidLength");

        RuleFor(p => p.DateOfWriteTheTitleOfExecutive).NotEmpty().WithResKey("NotEmpty");
            // The pattern checks only the digit layout, so a value like 2023-13-45 passes here.
            RuleFor(p => p.DateOfWriteTheTitleOfExecutive).Matches(@"^\d\d\d\d-\d\d-\d\d$").WithResKey("InvalidFormat");

        // CallSent is judged only when it is non-null and shaped like yyyy-mm-dd, so a badly
        // shaped value raises no error here. It must then pass IsDate and be strictly earlier than
        // today minus 30 days, so a date exactly 30 days back fails.
        RuleFor(p => p.CallSent).Must(s => ValidationHelper.IsDate(s) && DateTime.Today.AddDays(-30) > s.ToDate()).When(p => p.CallSent != null && Regex.IsMatch(p.CallSent, @"^\d\d\d\d-\d\d-\d\d$")).WithResKey("CallSentDateIsInvalid");
            // Same scheme with a 60-day margin.
            RuleFor(p => p.PaymentDate).Must(s => ValidationHelper.IsDate(s) && DateTime.Today.AddDays(-60) > s.ToDate()).When(p => p.PaymentDate != null && Regex.IsMatch(p.PaymentDate, @"^\d\d\d\d-\d\d-\d\d$")).WithResKey("PaymentDateIsInvalid");
        }
    }
}
