/*
 * Rejects DateTime values earlier than the smallest SQL date, and optionally also the
 * DateTime.MinValue and MaxValue placeholders. The canBeEmpty flag is fixed at construction and
 * decides whether those two placeholders count as "empty" and pass.
 */
using System;
using System.Data.SqlTypes;
using Microsoft.Practices.EnterpriseLibrary.Validation;

namespace CALRAZO.Validators.EntLib
{
    public class DateTimeValidator : Validator<DateTime>
    {
        private readonly bool _canBeEmpty;

        public DateTimeValidator(bool canBeEmpty)
            : base(null, null)
        {            
            _canBeEmpty = canBeEmpty;
        }

        public DateTimeValidator()
            : this(false)
        {
        }

        protected override string DefaultMessageTemplate
        {
            get { return "Date <{0}> is incorrect"; }
        }

        protected override void DoValidate(DateTime objectToValidate, object currentTarget, string key, ValidationResults validationResults)
        {
            bool isValid = true;

            // With canBeEmpty false, both extremes fail here. With it true, both go on to the
            // range check below, and MaxValue always passes that check.
            if (!_canBeEmpty)
            {
                if (objectToValidate == DateTime.MinValue || objectToValidate == DateTime.MaxValue) isValid = false;
            }

            // MinValue skips the range check so that it passes when empties are allowed. Any other
            // date before SqlDateTime.MinValue (1 January 1753) fails, for example 1700-05-01.
            if (isValid && objectToValidate != DateTime.MinValue)
            {
                if (objectToValidate < SqlDateTime.MinValue.Value) isValid = false;
            }

            if(!isValid)
            {
                string message = string.Format(MessageTemplate, objectToValidate);
                // The result is added directly, carrying the validator's own Tag.
                validationResults.AddResult(new ValidationResult(message, currentTarget, key, Tag, this));
            }
        }
    }
}
