/*
 * Adapts the static check CALRAZO.Validators.RegonValidator.ValidateRegon to Enterprise Library
 * validation. A false result logs one message from the default template. CheckSum is passed to
 * that check on every call, so changing the property after construction affects later validations.
 * The parameterless constructor leaves it false.
 */
using Microsoft.Practices.EnterpriseLibrary.Validation;

namespace CALRAZO.Validators.EntLib
{
    public class RegonValidator : Validator<string>
    {
        public RegonValidator(bool checkSum)
            : base(null, null)
        {
            CheckSum = checkSum;
        }

        public RegonValidator()
            : this(false)
        {
        }

        public bool CheckSum { get; set; }

        protected override string DefaultMessageTemplate
        {
            get { return "The Regon value <{0}> is incorrect"; }
        }

        protected override void DoValidate(string objectToValidate, object currentTarget, string key, ValidationResults validationResults)
        {
            if (!CALRAZO.Validators.RegonValidator.ValidateRegon(objectToValidate, CheckSum))
            {
                string message = string.Format(MessageTemplate, objectToValidate);

                LogValidationResult(validationResults, message, currentTarget, key);
            }
        }
    }
}
