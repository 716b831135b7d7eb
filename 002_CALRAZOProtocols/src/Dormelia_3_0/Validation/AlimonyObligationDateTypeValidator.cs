using FluentValidation;
using CALRAZO.Protocols.Validation;
using CALRAZO.Protocols.Dormelia_3_0.Entity.DataTypes;

namespace CALRAZO.Protocols.Dormelia_3_0.Validation
{
    /// <summary>
    /// Runs the base obligation rules plus the length of DebtDate, which is sent as the title.
    /// </summary>
    public class AlimonyObligationDateTypeValidator : CompositeValidator<AlimonyObligationDataType>
    {
        public AlimonyObligationDateTypeValidator()
        {
            RegisterBaseValidator(new ObligationBaseDataTypeValidator());

            RuleFor(p => p.DebtDate)
                .Length(1, 128)
                .WithResKey("InvalidLength")
                .When(p => p.DebtDate != null);
        }
    }
}
