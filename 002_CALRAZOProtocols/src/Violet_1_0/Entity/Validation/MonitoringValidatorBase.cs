/*
 * Checks only Code: it must be present and one of MonitoringCode.Codes. Reader passes it to its
 * base reader as the second validator, next to the full MonitoringValidator.
 */
using FluentValidation;
using System.Linq;
using CALRAZO.Protocols.Validation;
using CALRAZO.Protocols.Violet_1_0.Resources;

namespace CALRAZO.Protocols.Violet_1_0.Entity.Validation
{
    public class MonitoringValidatorBase : AbstractValidator<Monitoring>
    {
        public MonitoringValidatorBase()
        {
            RuleFor(o => o.Code)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .NotEmpty()
                .WithResKey("MissingCode")
                .Must(x => MonitoringCode.Codes.Contains(x))
                .WithResKey("InvalidCode");
        }
    }
}
