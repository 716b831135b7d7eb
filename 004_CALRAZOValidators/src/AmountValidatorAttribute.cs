using CALRAZO.Validators.EntLib;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;

namespace CALRAZO.Validators
{
    /// <summary>
    /// Indicates that a decimal value should be a not negative value representing an amount of money.
    /// </summary>
    [System.AttributeUsage(System.AttributeTargets.Property
        | System.AttributeTargets.Field
        | System.AttributeTargets.Parameter,
        AllowMultiple = true, Inherited = false)]
    public sealed class AmountValidatorAttribute : ValueValidatorAttribute
    {
        /// <summary>
        /// Creates a validated object.
        /// </summary>
        /// <param name="targetType">The type being validated.</param>
        /// <returns>Series of tests that validate actual value.</returns>
        protected override Validator DoCreateValidator(System.Type targetType)
        {
            // Takes no settings from the attribute, so every use of it validates the same way.
            return new AmountValidator();
        }
    }
}
