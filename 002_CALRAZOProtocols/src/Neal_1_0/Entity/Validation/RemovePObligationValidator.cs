/*
 * Checks an obligation for removal: ObligationId must be non-empty and then within the configured
 * length range. Because of StopOnFirstFailure, an empty ID reports only the required error and not
 * the length error.
 */
using FluentValidation;
using CALRAZO.Protocols.Resource;
using CALRAZO.Protocols.Validation;

namespace CALRAZO.Protocols.Neal_1_0.Entity.Validation
{
    public class RemovePObligationValidator : AbstractValidator<PObligation>
    {
        public RemovePObligationValidator()
        {
            RuleFor(x => x.ObligationId)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .NotEmpty().WithValidationData(TranslationKeys.Required, SeverityType.Error)
                .Length(PObligationConstraints.ObligationIdMinLength, PObligationConstraints.ObligationIdMaxLength).WithValidationData(TranslationKeys.StringLengthNotInRange, SeverityType.Error);
        }
    }
}
