/*
 * Adapts the static check CALRAZO.Validators.PeselValidator.GetValidationErrorResourceKey to
 * Enterprise Library validation. That check returns a resource key when the value is wrong, and
 * the CheckSum flag is passed through to it. CheckSum can be changed after construction; the
 * parameterless constructor leaves it false.
 */
using System;
using Microsoft.Practices.EnterpriseLibrary.Validation;

namespace CALRAZO.Validators.EntLib
{
    public class PeselValidator : Validator<string>
    {
        public PeselValidator(bool checkSum)
            : base(null, null)
        {
            CheckSum = checkSum;
        }

        public PeselValidator()
            : this(false)
        {
        }

        public bool CheckSum { get; set; }

        protected override string DefaultMessageTemplate
        {
            get { return "The Pesel value <{0}> is incorrect"; }
        }

        protected override void DoValidate(string objectToValidate, object currentTarget, string key, ValidationResults validationResults)
        {
            string errMsgRes = CALRAZO.Validators.PeselValidator.GetValidationErrorResourceKey(objectToValidate, CheckSum);
            if (!String.IsNullOrEmpty(errMsgRes))
            {
                string message = string.Format(MessageTemplate, objectToValidate);
                // The returned resource key becomes the result's Tag in place of the validator's
                // own. Consumers can then tell kinds of failure apart while the message stays the
                // generic template.
                validationResults.AddResult(new ValidationResult(message, currentTarget, key, errMsgRes, this));
            }
        }
    }
}
