// Stand-in for Enterprise Library's Validation block: the validator attributes and the built-in
// validators that CALRAZO.Validators derives from.
using System;
using System.Text.RegularExpressions;

namespace Microsoft.Practices.EnterpriseLibrary.Validation.Validators
{
    public abstract class ValidatorAttribute : Attribute
    {
        public string MessageTemplate { get; set; }

        public string Tag { get; set; }

        protected abstract Validator DoCreateValidator(Type targetType);

        /// <summary>
        /// The attribute's message template and tag, when set, replace the validator's own.
        /// </summary>
        internal Validator CreateValidator(Type targetType)
        {
            Validator validator = DoCreateValidator(targetType);
            if (MessageTemplate != null)
            {
                validator.MessageTemplate = MessageTemplate;
            }
            if (Tag != null)
            {
                validator.Tag = Tag;
            }
            return validator;
        }
    }

    public abstract class ValueValidatorAttribute : ValidatorAttribute
    {
        public bool Negated { get; set; }
    }

    public enum RangeBoundaryType
    {
        Ignore,
        Inclusive,
        Exclusive
    }

    /// <summary>
    /// The real NotNullValidator can also be negated to demand null; this stub has no such
    /// constructor and fails only null.
    /// </summary>
    public class NotNullValidator : Validator
    {
        public NotNullValidator()
            : base(null, null)
        {
        }

        protected override string DefaultMessageTemplate
        {
            get { return "The value cannot be null."; }
        }

        protected override void DoValidate(object objectToValidate, object currentTarget, string key, ValidationResults validationResults)
        {
            if (objectToValidate == null)
            {
                LogValidationResult(validationResults, MessageTemplate, currentTarget, key);
            }
        }
    }

    /// <summary>
    /// The real RegexValidator also takes RegexOptions and a negated flag; this stub matches the
    /// bare pattern only.
    /// </summary>
    public class RegexValidator : Validator<string>
    {
        private readonly string _pattern;

        public RegexValidator(string pattern)
            : base(null, null)
        {
            _pattern = pattern;
        }

        protected override string DefaultMessageTemplate
        {
            get { return "The value <{0}> does not match the pattern."; }
        }

        protected override void DoValidate(string objectToValidate, object currentTarget, string key, ValidationResults validationResults)
        {
            if (objectToValidate == null || !Regex.IsMatch(objectToValidate, _pattern))
            {
                // This stub fills only {0}, the value; the real validators also fill {1} with the
                // key and {2} with the tag, so a template that uses them throws FormatException
                // here.
                LogValidationResult(validationResults, string.Format(MessageTemplate, objectToValidate), currentTarget, key);
            }
        }
    }

    /// <summary>
    /// A null string fails; otherwise its length must lie within the bounds, or outside them when
    /// negated.
    /// </summary>
    public class StringLengthValidator : Validator<string>
    {
        private readonly int _lowerBound;
        private readonly RangeBoundaryType _lowerBoundType;
        private readonly int _upperBound;
        private readonly RangeBoundaryType _upperBoundType;
        private readonly bool _negated;

        public StringLengthValidator(int upperBound)
            : this(upperBound, false)
        {
        }

        public StringLengthValidator(int upperBound, bool negated)
            : this(0, RangeBoundaryType.Ignore, upperBound, RangeBoundaryType.Inclusive, negated)
        {
        }

        public StringLengthValidator(int lowerBound, int upperBound)
            : this(lowerBound, upperBound, false)
        {
        }

        public StringLengthValidator(int lowerBound, int upperBound, bool negated)
            : this(lowerBound, RangeBoundaryType.Inclusive, upperBound, RangeBoundaryType.Inclusive, negated)
        {
        }

        public StringLengthValidator(int lowerBound, RangeBoundaryType lowerBoundType, int upperBound, RangeBoundaryType upperBoundType)
            : this(lowerBound, lowerBoundType, upperBound, upperBoundType, false)
        {
        }

        public StringLengthValidator(int lowerBound, RangeBoundaryType lowerBoundType, int upperBound, RangeBoundaryType upperBoundType, bool negated)
            : this(lowerBound, lowerBoundType, upperBound, upperBoundType, null, negated)
        {
        }

        public StringLengthValidator(int lowerBound, RangeBoundaryType lowerBoundType, int upperBound, RangeBoundaryType upperBoundType, string messageTemplate)
            : this(lowerBound, lowerBoundType, upperBound, upperBoundType, messageTemplate, false)
        {
        }

        public StringLengthValidator(int lowerBound, RangeBoundaryType lowerBoundType, int upperBound, RangeBoundaryType upperBoundType, string messageTemplate, bool negated)
            : base(messageTemplate, null)
        {
            // Unlike the real validator, this stub does not reject a lower bound above the upper
            // one; such bounds fail every string unless negated.
            _lowerBound = lowerBound;
            _lowerBoundType = lowerBoundType;
            _upperBound = upperBound;
            _upperBoundType = upperBoundType;
            _negated = negated;
        }

        protected override string DefaultMessageTemplate
        {
            get { return "The length of the value <{0}> is out of range."; }
        }

        protected override void DoValidate(string objectToValidate, object currentTarget, string key, ValidationResults validationResults)
        {
            bool valid = objectToValidate != null
                && IsWithin(objectToValidate.Length, _lowerBound, _lowerBoundType, true)
                && IsWithin(objectToValidate.Length, _upperBound, _upperBoundType, false);
            if (objectToValidate == null || valid == _negated)
            {
                LogValidationResult(validationResults, string.Format(MessageTemplate, objectToValidate), currentTarget, key);
            }
        }

        private static bool IsWithin(int length, int bound, RangeBoundaryType type, bool lower)
        {
            switch (type)
            {
                case RangeBoundaryType.Inclusive:
                    return lower ? length >= bound : length <= bound;
                case RangeBoundaryType.Exclusive:
                    return lower ? length > bound : length < bound;
                default:
                    return true;
            }
        }
    }
}
