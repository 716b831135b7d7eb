/*
 * Extends the shared obligation rules for updates by also requiring a non-empty ObligationId,
 * reported as an error under the required key.
 */
using FluentValidation;
using CALRAZO.Protocols.Resource;
using CALRAZO.Protocols.Validation;

namespace CALRAZO.Protocols.Neal_1_0.Entity.Validation
{
    public class UpdatePObligationValidator : PObligationValidatorBase
    {
        public UpdatePObligationValidator()
        {
            RuleFor(x => x.ObligationId)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .NotEmpty().WithValidationData(TranslationKeys.Required, SeverityType.Error);
        }
    }
}
