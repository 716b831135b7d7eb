/*
 * Rejects strings that are empty or contain only whitespace, while null passes. The caller
 * supplies the template and tag; a null template falls back to DefaultMessageTemplate.
 */
using System;
using Microsoft.Practices.EnterpriseLibrary.Validation;

namespace CALRAZO.Validators.EntLib
{
    public class StringEmptyValidator : Validator<string>
    {
        public StringEmptyValidator(string messageTemplate, string tag)
            :base(messageTemplate, tag)
        {
        }

        protected override string DefaultMessageTemplate
        {
            get { return "The value <{0}> can not be an empty string."; }
        }

        protected override void DoValidate(string objectToValidate, object currentTarget, string key, ValidationResults validationResults)
        {
            // Trim removes leading and trailing whitespace, so "", "  " and "\t" fail, while " a "
            // passes.
            if (objectToValidate != null && objectToValidate.Trim() == String.Empty)
            {
                string message = string.Format(MessageTemplate, objectToValidate);

                LogValidationResult(validationResults, message, currentTarget, key);
            }
        }
    }
}
