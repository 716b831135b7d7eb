/*
 * Validates phone numbers through PhoneNumberValidator and also offers two static helpers. One
 * checks for mobile numbers; the other forwards to PhoneNormalizer. DoValidate fails null or empty
 * values without calling PhoneNumberValidator. Otherwise it logs one result when IsValid returns
 * false.
 */
using System;
using Microsoft.Practices.EnterpriseLibrary.Validation;

namespace CALRAZO.Validators.EntLib
{
    public class PhoneValidator : Validator<string>
    {
        /// <summary>
        /// Copied once from PhonePattern.Phone when the type is initialised.
        /// </summary>
        public static readonly string PhoneRegex = PhonePattern.Phone;

        public PhoneValidator()
            : base(null, null)
        {
        }

        protected override string DefaultMessageTemplate
        {
            get { return "The phone number <{0}> is incorrect"; }
        }

        /// <summary>
        /// Throws ArgumentException on null or empty input instead of returning false, unlike
        /// DoValidate, which reports such values as invalid. Otherwise the answer comes from
        /// PhoneNumberValidator.IsValidByType with PhoneType.Mobile.
        /// </summary>
        public static bool IsMobilePhoneNumber(string number)
        {
            if (String.IsNullOrEmpty(number))
                throw new ArgumentException("Argument can't be null nor empty.", "number");

            return PhoneNumberValidator.IsValidByType(number, PhoneType.Mobile);
        }

        [Obsolete("Please use PhoneNormalizer.GetCleanedPhoneNumber()")]
        public static string GetCleanedPhoneNumber(string number)
        {
            return PhoneNormalizer.GetCleanedPhoneNumber(number);
        }

        protected override void DoValidate(string objectToValidate, object currentTarget, string key, ValidationResults validationResults)
        {
            if (String.IsNullOrEmpty(objectToValidate))
            {
                string message = string.Format(MessageTemplate, objectToValidate);
                LogValidationResult(validationResults, message, currentTarget, key);
            }
            else
            {
                if (!PhoneNumberValidator.IsValid(objectToValidate))
                {
                    string message = string.Format(MessageTemplate, objectToValidate);
                    LogValidationResult(validationResults, message, currentTarget, key);
                }
            }
        }
    }
}
