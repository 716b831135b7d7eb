using System;
using CALRAZO.Validators.EntLib;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;

namespace CALRAZO.Validators
{
    /// <summary>
    /// Indicates that a number should have a limited number of digits in decimal part.
    /// </summary>
    [System.AttributeUsage(System.AttributeTargets.Property
        | System.AttributeTargets.Field
        | System.AttributeTargets.Parameter,
        AllowMultiple = true, Inherited = false)]
    public sealed class DecimalFormatValidatorAttribute : ValueValidatorAttribute
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DecimalFormatValidatorAttribute"/> class with the maximum number of digits in the decimal part.
        /// </summary>
        /// <param name="maxDecimalDigitsCount">The maximum number of digits in the decimal part.</param>
        public DecimalFormatValidatorAttribute(int maxDecimalDigitsCount)
        {
            // Zero is allowed and means the value must have no decimal part.
            if (maxDecimalDigitsCount < 0)
            {
                throw new ArgumentException("Value must be non-negative.", "maxDecimalDigitsCount");
            }

            // The setter does not repeat the non-negative check, so a value set later bypasses it.
            MaxDecimalDigitsCount = maxDecimalDigitsCount;
        }

        /// <summary>
        /// Gets or sets the maximum number of digits in the decimal part.
        /// </summary>
        /// <value>The maximum number of digits in the decimal part.</value>
        public int MaxDecimalDigitsCount { get; set; }

        /// <summary>
        /// Creates a validated object.
        /// </summary>
        /// <param name="targetType">The type being validated.</param>
        /// <returns>Series of tests that validate actual value.</returns>
        protected override Validator DoCreateValidator(Type targetType)
        {
            // The count is read when the validator is created, so later changes to the property do
            // not reach validators already built.
            return new DecimalFormatValidator(MaxDecimalDigitsCount);
        }
    }
}
