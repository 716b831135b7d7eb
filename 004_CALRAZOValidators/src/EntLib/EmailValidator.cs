/*
 * Checks e-mail addresses against the regex pattern held in CalrazoEmailValidator. Null and empty
 * values fail unless IgnoreNulls is set. That flag skips only null, so an empty string is still
 * reported. Each failure logs one result from the default template with the value inserted.
 */
using System;
using System.Text.RegularExpressions;
using Microsoft.Practices.EnterpriseLibrary.Validation;

namespace CALRAZO.Validators.EntLib
{
    public class EmailValidator : Validator<string>
    {
        public EmailValidator()
            : base(null, null)
        {
        }

        /// <summary>
        /// Settable after construction and read on every DoValidate call, so changing it affects
        /// later validations.
        /// </summary>
        public bool IgnoreNulls { get; set; }
        
        protected override string DefaultMessageTemplate
        {
            get { return "Wprowadzony adres e-mail <{0}> jest niepoprawny !"; }
        }

        protected override void DoValidate(string objectToValidate, object currentTarget, string key, ValidationResults validationResults)
        {
            if (IgnoreNulls && objectToValidate == null) return;

            // An empty string reaches this point even when IgnoreNulls is true, and it is reported
            // as invalid.
            if (String.IsNullOrEmpty(objectToValidate))
            {
                string message = string.Format(MessageTemplate, objectToValidate);
                LogValidationResult(validationResults, message, currentTarget, key);
            }
            else
            {
                // A new Regex is built for every call, using the pattern kept in
                // CalrazoEmailValidator.
                Regex reg1 = new Regex(CalrazoEmailValidator.EmailPattern);

                // Only a failed match is reported. A successful match ends the call with no
                // result.
                if (!reg1.Match(objectToValidate).Success)
                {
                    string message = string.Format(MessageTemplate, objectToValidate);
                    LogValidationResult(validationResults, message, currentTarget, key);
                    return;
                }
            }
        }
    }
}
