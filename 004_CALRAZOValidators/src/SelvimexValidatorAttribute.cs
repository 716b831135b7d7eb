using CALRAZO.Validators.EntLib;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;

namespace CALRAZO.Validators
{
    /// <summary>
    /// Indicates that a value should be validated with the <see cref="SelvimexValidator"/>.
    /// </summary>
    [System.AttributeUsage(System.AttributeTargets.Property
        | System.AttributeTargets.Field
        | System.AttributeTargets.Parameter,
        AllowMultiple = true, Inherited = false)]
    public sealed class SelvimexValidatorAttribute : ValueValidatorAttribute
    {
        /// <summary>
        /// Creates a validated object.
        /// </summary>
        /// <param name="targetType">The type being validated.</param>
        /// <returns>Series of tests that validate actual value.</returns>
        protected override Validator DoCreateValidator(System.Type targetType)
        {
            // Takes no settings from the attribute, so every use builds the same SelvimexValidator.
            return new SelvimexValidator();
        }
    }
}
