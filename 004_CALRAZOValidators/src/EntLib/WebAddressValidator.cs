/*
 * Validates web addresses by passing non-empty strings to ValidateUrl of
 * CALRAZO.Validators.WebAddressValidator, a different class despite the shared name. Null and
 * empty values fail unless IgnoreNulls is set. That flag skips only null, so an empty string is
 * still reported. Each failure logs one result from the default template.
 */
using System;
using Microsoft.Practices.EnterpriseLibrary.Validation;

namespace CALRAZO.Validators.EntLib
{
    public class WebAddressValidator : Validator<string>
    {
        public WebAddressValidator()
            : base(null, null)
        {
        }

        public bool IgnoreNulls { get; set; }
        
        protected override string DefaultMessageTemplate
        {
            get { return "Wprowadzony adres WWW <{0}> jest niepoprawny !"; }
        }

        protected override void DoValidate(string objectToValidate, object currentTarget, string key, ValidationResults validationResults)
        {
            if (IgnoreNulls && objectToValidate == null) return;

            if (String.IsNullOrEmpty(objectToValidate))
            {
                string message = string.Format(MessageTemplate, objectToValidate);
                LogValidationResult(validationResults, message, currentTarget, key);
            }
            else
            {
                // The full name is needed because the short name would resolve to this EntLib
                // class itself. A new instance is created on every call.
                CALRAZO.Validators.WebAddressValidator urlValidator = new CALRAZO.Validators.WebAddressValidator();
                if (!urlValidator.ValidateUrl(objectToValidate))
                {
                    string message = string.Format(MessageTemplate, objectToValidate);
                    LogValidationResult(validationResults, message, currentTarget, key);
                }
            }
        }
    }
}
