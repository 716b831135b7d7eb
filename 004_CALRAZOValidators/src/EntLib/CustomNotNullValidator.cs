/*
 * Performs the base NotNullValidator check but reports under a key with a fixed suffix appended.
 * For example, key "Amount" with suffix "Req" becomes "AmountReq". A null key gives just the
 * suffix, and a null suffix leaves the key unchanged.
 */
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;

namespace CALRAZO.Validators.EntLib
{
    public class CustomNotNullValidator : NotNullValidator
    {
        private string _suffix;

        public CustomNotNullValidator(string suffix)
        {
            _suffix = suffix;
        }

        protected override void DoValidate(object objectToValidate, object currentTarget, string key, ValidationResults validationResults)
        {
            key = (key?? string.Empty) + _suffix;
            base.DoValidate(objectToValidate, currentTarget, key, validationResults);
        }
    }
}
