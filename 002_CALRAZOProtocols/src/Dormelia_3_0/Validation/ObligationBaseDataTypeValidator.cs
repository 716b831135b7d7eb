/*
 * Validates the fields of an obligation base record with FluentValidation rules, each failure
 * tagged by a resource key such as NotEmpty, InvalidFormat or InvalidLength. Required fields get a
 * separate NotEmpty rule. Format and length rules run only when TrimmedOrNull gives a non-null
 * value, so an empty required field is reported as empty rather than also as badly formed. Dates
 * are checked here for shape only.
 */
using FluentValidation;
using CALRAZO.Protocols.Helpers;
using CALRAZO.Protocols.Validation;
using CALRAZO.Protocols.Dormelia_3_0.Entity.DataTypes;
using CALRAZO.Validators;
using FluentValidation.Resources;
using CALRAZO.Protocols.Helpers;
using CALRAZO.Protocols.Validation;
using CALRAZO.Protocols.Dormelia_3_0.Entity.DataTypes;
using CALRAZO.Protocols.Dormelia_3_0.Entity.DataTypes;

namespace CALRAZO.Protocols.Dormelia_3_0.Validation
{
    public class ObligationBaseDataTypeValidator : AbstractValidator<ObligationBaseDataType>
    {
        public ObligationBaseDataTypeValidator()
        {
            RuleFor(p => p.Arrears)
                .NotEmpty().WithResKey("NotEmpty");

            // Amount shape is digits, at most one comma or dot, then up to two digits, so
            // "1234,50" and "12" pass while "12.345" and "1.2.3" fail.
            RuleFor(p => p.Arrears)
                .Matches(@"^\d*[\,\.]{0,1}\d{0,2}$")
                .When(p => p.Arrears.TrimmedOrNull() != null)
                .WithResKey("InvalidFormat");

            // Currency is optional, and StopOnFirstFailure means "EURO" reports only
            // InvalidLength, while "US1" passes the length check and fails with InvalidFormat.
            RuleFor(p => p.Currency)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Length(3).WithResKey("InvalidLength")
                .When(p => p.Currency.TrimmedOrNull() != null)
                .Matches(@"^[A-Za-z]{3}$")
                .WithResKey("InvalidFormat")
                .When(p => p.Currency.TrimmedOrNull() != null);

            RuleFor(p => p.Debt)
                .Matches(@"^\d*[\,\.]{0,1}\d{0,2}$")
                .When(p => p.Debt.TrimmedOrNull() != null)
                .WithResKey("InvalidFormat");

            RuleFor(p => p.Objections)
                .NotEmpty().WithResKey("NotEmpty");

            RuleFor(p => p.Objections)
                .Length(1, 1024)
                .When(p => p.Objections.TrimmedOrNull() != null)
                .WithResKey("InvalidLength");

            RuleFor(p => p.Proceedings)
                .Length(1, 1024)
                .When(p => p.Proceedings.TrimmedOrNull() != null)
                .WithResKey("InvalidLength");

            RuleFor(p => p.CallSent)
                .NotEmpty().WithResKey("NotEmpty");

            // Whether this is a real calendar date, and how old it is, is checked in
            // ObligationDataTypeValidator.
            RuleFor(p => p.CallSent)
                .Matches(@"^\d\d\d\d-\d\d-\d\d$")
                .When(p => p.CallSent.TrimmedOrNull() != null)
                .WithResKey("InvalidFormat");

            RuleFor(p => p.PaymentDate)
                .NotEmpty().WithResKey("NotEmpty");

            RuleFor(p => p.PaymentDate)
                .Matches(@"^\d\d\d\d-\d\d-\d\d$")
                .When(p => p.PaymentDate.TrimmedOrNull() != null)
                .WithResKey("InvalidFormat");
        }
    }
}
