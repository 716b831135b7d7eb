/*
 * Accepts only strings made entirely of letters, digits, dots, slashes and hyphens. "AB-12/3.4"
 * passes, while "AB 12" and "" fail.
 */
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;

namespace CALRAZO.Validators.EntLib
{
    public class SelvimexValidator : RegexValidator
    {
        private const string _SelvimexPattern = "^[a-zA-Z0-9./-]+$";

        public SelvimexValidator() : base(_SelvimexPattern)
        {
        }
    }
}
