/*
 * Declares FluentValidation rules for an Obligation, and each rule reports a resource key through
 * WithResKey and a fixed property name. Every rule uses StopOnFirstFailure, so each field reports
 * at most its first failed check. Most fields must be present and match a text format. For
 * non-executive obligations, Title is required and the three executive fields must stay empty.
 */
using FluentValidation;
using CALRAZO.Protocols.Common;
using CALRAZO.Protocols.Resource;
using CALRAZO.Protocols.Validation;
using CALRAZO.Protocols.Warren_1_0.Entity;

namespace CALRAZO.Protocols.Protocols.Warren_1_0.Entity.Validation
{
    public class ObligationBaseValidator : AbstractValidator<Obligation>
    {
        public const int MaximumUserIdLength = 128;

        public ObligationBaseValidator()
        {
            // An empty Id fails only NotEmpty. A 129-character Id passes NotEmpty and then fails
            // Length with InvalidLength.
            RuleFor(o => o.Id)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .NotEmpty().WithResKey("NotEmpty")
                .Length(0, MaximumUserIdLength).WithResKey("InvalidLength")
                .WithPropertyName("Id");
            
            RuleFor(o => o.Type)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .NotEmpty().WithResKey("NotEmpty")
                .WithPropertyName("Type");

            // IsDisputed must be present and must be one of BooleanCode.Codes.
            RuleFor(x => x.IsDisputed)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .NotEmpty().WithResKey("NotEmpty")
                .Must(x => BooleanCode.Codes.Contains(x)).WithResKey("InvalidFormat")
                .WithPropertyName("IsDisputed");
            
            // A null or empty value skips the check, so the field may be left out. A given value
            // must still be one of BooleanCode.Codes.
            RuleFor(x => x.IsStatuteBarred)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(x => BooleanCode.Codes.Contains(x)).When(x => !string.IsNullOrEmpty(x.IsStatuteBarred)).WithResKey("InvalidFormat")
                .WithPropertyName("IsStatuteBarred");

            // Three letters pass the pattern, and then Enum.IsDefined must find a CurrencyEnum
            // member with exactly that name. The name match is case-sensitive, so lowercase
            // letters fail unless a member is spelled that way.
            RuleFor(o => o.Currency)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .NotEmpty().WithResKey("NotEmpty")
                .Matches("^[A-Za-z]{3}$").WithResKey("InvalidFormat")
                .Must(c => CurrencyEnum.IsDefined(typeof(CurrencyEnum), c)).WithResKey("InvalidFormat")
                .WithPropertyName("Currency");

            // Digits, then one optional comma or dot, then up to two decimals: "12,5" and "100."
            // pass, while "1.234" and "-5" fail. Every part of the pattern is optional, so an
            // empty string would match, which is why NotEmpty runs first.
            RuleFor(o => o.Arrears)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .NotEmpty().WithResKey("NotEmpty")
                .Matches(@"^\d*[\,\.]{0,1}\d{0,2}$").WithResKey("InvalidFormat")
                .WithPropertyName("Arrears");

            // Debt has no NotEmpty, so null or empty passes, and a given value must follow the
            // same decimal format as Arrears.
            RuleFor(o => o.Debt)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Matches(@"^\d*[\,\.]{0,1}\d{0,2}$").WithResKey("InvalidFormat")
                .WithPropertyName("Debt");
            
            // Only the shape of four, two and two digits joined by dashes is checked, not calendar
            // validity, so "9999-99-99" passes.
            RuleFor(o => o.DueDate)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .NotEmpty().WithResKey("NotEmpty")
                .Matches(@"^\d\d\d\d-\d\d-\d\d$").WithResKey("InvalidFormat")
                .WithPropertyName("DueDate");

            // The condition covers NotEmpty, so Title is required for non-executive obligations
            // and left unchecked for executive ones.
            RuleFor(o => o.Title)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .NotEmpty().When(x => !x.IsExecutive).WithResKey("NotEmpty")
                .WithPropertyName("Title");

            // For non-executive obligations this field, and likewise ExecutiveDecisionDate and
            // ExecutiveSignature below, must be null or empty. For executive obligations, no rule
            // here checks them.
            RuleFor(o => o.DecidingAuthority)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(x => string.IsNullOrEmpty(x)).When(x => !x.IsExecutive).WithResKey("FieldIsNotAvailableForThisOperationCode")
                .WithPropertyName("DecidingAuthority");

            RuleFor(o => o.ExecutiveDecisionDate)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(x => string.IsNullOrEmpty(x)).When(x => !x.IsExecutive).WithResKey("FieldIsNotAvailableForThisOperationCode")
                .WithPropertyName("ExecutiveDecisionDate");

            RuleFor(o => o.ExecutiveSignature)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(x => string.IsNullOrEmpty(x)).When(x => !x.IsExecutive).WithResKey("FieldIsNotAvailableForThisOperationCode")
                .WithPropertyName("ExecutiveSignature");
        }
    }
}
