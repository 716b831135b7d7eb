/*
 * Validation attribute that stores string length bounds and builds an
 * EntLib.StringLengthValidatorEx from them when the validation framework asks for a validator. The
 * constructors fix the bounds. IgnoreNulls and NotEmpty are set as named attribute arguments and
 * copied into each validator this attribute creates.
 */
using System;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;


namespace CALRAZO.Validators
{
    public class StringLengthValidatorExAttribute : ValueValidatorAttribute
    {
        private readonly int _lowerBound;
        private readonly RangeBoundaryType _lowerBoundType;
        private readonly int _upperBound;
        private readonly RangeBoundaryType _upperBoundType;

        /// <summary>
        /// With only an upper bound, the lower bound 0 is marked Ignore and the upper bound is
        /// Inclusive, so [StringLengthValidatorEx(50)] allows lengths up to and including 50.
        /// </summary>
        public StringLengthValidatorExAttribute(int upperBound)
            : this(0, RangeBoundaryType.Ignore, upperBound, RangeBoundaryType.Inclusive)
        {
        }

        public StringLengthValidatorExAttribute(int lowerBound, int upperBound)
            : this(lowerBound, RangeBoundaryType.Inclusive, upperBound, RangeBoundaryType.Inclusive)
        {
        }

        public StringLengthValidatorExAttribute(int lowerBound, RangeBoundaryType lowerBoundType, int upperBound, RangeBoundaryType upperBoundType)
        {
            _lowerBound = lowerBound;
            _lowerBoundType = lowerBoundType;
            _upperBound = upperBound;
            _upperBoundType = upperBoundType;
        }

        public bool IgnoreNulls { get; set; }

        public bool NotEmpty { get; set; }

        /// <summary>
        /// Negated comes from the base attribute and is passed on together with the four bound
        /// settings and both flags.
        /// </summary>
        protected override Validator DoCreateValidator(Type targetType)
        {
            return new EntLib.StringLengthValidatorEx(_lowerBound, _lowerBoundType, _upperBound, _upperBoundType, this.Negated)
            {
                IgnoreNulls = this.IgnoreNulls,
                NotEmpty = this.NotEmpty
            };
        }
    }
}
