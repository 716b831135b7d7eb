using CALRAZO.Validators.EntLib;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;

namespace CALRAZO.Validators
{
    /// <summary>
    /// Indicates that a string should be empty.
    /// </summary>    
    public class StringEmptyValidatorAttribute : ValidatorAttribute
    {
        /// <summary>
        /// Creates a validated object.
        /// </summary>
        /// <param name="targetType">The type being validated.</param>
        /// <returns>Series of tests that validate actual value.</returns>
        protected override Validator DoCreateValidator(System.Type targetType)
        {
            // Passes the attribute's message template and tag on to the validator.
            return new StringEmptyValidator(MessageTemplate, Tag);
        }
    }
}
