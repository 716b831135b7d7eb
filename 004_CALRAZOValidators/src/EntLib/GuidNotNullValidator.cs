/*
 * Rejects Guid.Empty, which is also default(Guid), so an unassigned Guid field fails. Every other
 * Guid passes. A failure logs one result with the Guid inserted into the default template.
 */
using System;
using Microsoft.Practices.EnterpriseLibrary.Validation;

namespace CALRAZO.Validators.EntLib
{
    public class GuidNotNullValidator :Validator<Guid>
    {
        public GuidNotNullValidator()
            : base(null, null)
        {
        }

        protected override string DefaultMessageTemplate
        {
            get { return "The guid value <{0}> is incorrect"; }
        }

        protected override void DoValidate(Guid objectToValidate, object currentTarget, string key, ValidationResults validationResults)
        {
            if (objectToValidate == Guid.Empty)
            {
                string message = string.Format(MessageTemplate, objectToValidate);

                LogValidationResult(validationResults, message, currentTarget, key);
            }
        }
    }
}
