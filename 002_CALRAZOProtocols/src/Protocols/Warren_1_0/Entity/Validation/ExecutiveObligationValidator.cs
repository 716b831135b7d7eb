/*
 * Checks an Obligation: Title must be left empty, while ExecutiveSignature, ExecutiveDecisionDate
 * and DecidingAuthority are all required. Each rule reports its failure under its own property
 * name.
 */
using FluentValidation;
using CALRAZO.Protocols.Validation;
using CALRAZO.Protocols.Warren_1_0.Entity;

namespace CALRAZO.Protocols.Protocols.Warren_1_0.Entity.Validation
{
    public class ExecutiveObligationValidator : AbstractValidator<Obligation>
    {
        public ExecutiveObligationValidator()
        {
            RuleFor(o => o.Title)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(x => string.IsNullOrEmpty(x))
                .WithResKey("FieldIsNotAvailableForThisOperationCode")
                .WithPropertyName(nameof(Obligation.Title));

            RuleFor(o => o.ExecutiveSignature)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .NotEmpty().WithResKey("NotEmpty")
                .WithPropertyName(nameof(Obligation.ExecutiveSignature));

            // Because of StopOnFirstFailure, an empty date reports only NotEmpty and not
            // InvalidFormat as well. The pattern checks only the digit-group shape, not calendar
            // validity, so a month of 13 still matches.
            RuleFor(o => o.ExecutiveDecisionDate).Cascade(CascadeMode.StopOnFirstFailure)
                .NotEmpty().WithResKey("NotEmpty")
                .Matches(@"^\d\d\d\d-\d\d-\d\d$")
                .WithResKey("InvalidFormat")
                .WithPropertyName(nameof(Obligation.ExecutiveDecisionDate));

            RuleFor(o => o.DecidingAuthority)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .NotEmpty().WithResKey("NotEmpty")
                .WithPropertyName(nameof(Obligation.DecidingAuthority));
        }
    }
}
