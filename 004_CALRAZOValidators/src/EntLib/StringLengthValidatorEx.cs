/*
 * Extends the Enterprise Library string length check with two switches. IgnoreNulls makes a null
 * value produce no result at all. NotEmpty adds a whitespace-only check before the length check.
 * The constructors only forward bounds, boundary types, template and negation to
 * StringLengthValidator. Both switches are plain properties read on each call, so they are set
 * after construction.
 */
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;

namespace CALRAZO.Validators.EntLib
{
	public class StringLengthValidatorEx : StringLengthValidator
	{
        public StringLengthValidatorEx(int upperBound) : base(upperBound)
        {
        }

        public StringLengthValidatorEx(int upperBound, bool negated) : base(upperBound, negated)
        {
        }

        public StringLengthValidatorEx(int lowerBound, int upperBound) : base(lowerBound, upperBound)
        {
        }

        public StringLengthValidatorEx(int lowerBound, int upperBound, bool negated) : base(lowerBound, upperBound, negated)
        {
        }

        public StringLengthValidatorEx(int lowerBound, RangeBoundaryType lowerBoundType, int upperBound, RangeBoundaryType upperBoundType) : base(lowerBound, lowerBoundType, upperBound, upperBoundType)
        {
        }

        public StringLengthValidatorEx(int lowerBound, RangeBoundaryType lowerBoundType, int upperBound, RangeBoundaryType upperBoundType, bool negated) : base(lowerBound, lowerBoundType, upperBound, upperBoundType, negated)
        {
        }

        public StringLengthValidatorEx(int lowerBound, RangeBoundaryType lowerBoundType, int upperBound, RangeBoundaryType upperBoundType, string messageTemplate) : base(lowerBound, lowerBoundType, upperBound, upperBoundType, messageTemplate)
        {
        }

        public StringLengthValidatorEx(int lowerBound, RangeBoundaryType lowerBoundType, int upperBound, RangeBoundaryType upperBoundType, string messageTemplate, bool negated) : base(lowerBound, lowerBoundType, upperBound, upperBoundType, messageTemplate, negated)
        {
        }

        public bool IgnoreNulls { get; set; }

        public bool NotEmpty { get; set; }

        /// <summary>
        /// This is the untyped entry point. It returns on null before the base sees the value, so
        /// IgnoreNulls holds whichever overload is called.
        /// </summary>
        protected override void DoValidate(object objectToValidate, object currentTarget, string key, ValidationResults validationResults)
	    {
	        if (IgnoreNulls && objectToValidate == null) return;
            base.DoValidate(objectToValidate, currentTarget, key, validationResults);
	    }
        
        protected override void DoValidate(string objectToValidate, object currentTarget, string key, ValidationResults validationResults)
		{
            if (IgnoreNulls && objectToValidate == null) return;

            // The empty check does not stop the length check: both run, and each can add its own
            // result to the same collection. With bounds 1 to 5, "   " passes the length check but
            // fails the empty check, while seven spaces fail both.
            if (NotEmpty)
            {
                // The current key is passed as the helper's tag, not as its key. The null template
                // selects the helper's default message.
                var stringEmptyValidator = new StringEmptyValidator(null, key);
                stringEmptyValidator.Validate(objectToValidate, validationResults);
            }

			base.DoValidate(objectToValidate, currentTarget, key, validationResults);
		}
	}
}
