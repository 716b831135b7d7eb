/*
 * Rejects negative decimal amounts. DoValidate logs one result, built from the default template
 * with the value inserted, when the value is below zero. Zero and every positive value pass
 * without a result.
 */
using Microsoft.Practices.EnterpriseLibrary.Validation;

namespace CALRAZO.Validators.EntLib
{
	public class AmountValidator : Validator<decimal>
	{
		public AmountValidator()
            : base(null, null)
		{
		}

		protected override string DefaultMessageTemplate
		{
			get { return "The amount value <{0}> is incorrect"; }
		}

		protected override void DoValidate(decimal objectToValidate, object currentTarget, string key, ValidationResults validationResults)
		{
			if (objectToValidate < 0)
			{
				string message = string.Format(MessageTemplate, objectToValidate);

				LogValidationResult(validationResults, message, currentTarget, key);
			}
		}
	}
}
