/*
 * Enforces password strength with one combined regex. A password must be 8 to 128 characters long
 * and contain at least three of four character classes: digits, lowercase letters, uppercase
 * letters, and a fixed set of symbols that includes space. Null or empty input fails first.
 * Failures log the template as it is, without formatting.
 */
using System.Text.RegularExpressions;
using Microsoft.Practices.EnterpriseLibrary.Validation;

namespace CALRAZO.Validators.EntLib
{
    public class PasswordValidator : Validator<string>
    {
        public PasswordValidator()
            : base(null, null)
        {
        }

        protected override string DefaultMessageTemplate
        {
            get { return "Password is not valid."; }
        }

        protected override void DoValidate(string objectToValidate, object currentTarget, string key, ValidationResults validationResults)
        {
            if (string.IsNullOrEmpty(objectToValidate))
            {
                LogValidationResult(validationResults, MessageTemplate, currentTarget, key);
                return;
            }

            // Each pattern is a set of lookaheads for the required classes followed by .{8,128}.
            // The ^ and $ added below make the length count the whole string. Because "." does not
            // match a newline, any password containing a newline fails.
            const string fourOfCombination = @"(?=.*\d)(?=.*[a-z])(?=.*[A-Z]).{8,128}";
            const string fourOfCombination2 = @"(?=.*\d)(?=.*[a-z])(?=.*[\-\+\?\*\$\[\]\^\.\(\)\|`~!@#%&_ ={}:;  ',/]).{8,128}";
            const string fourOfCombination3 = @"(?=.*\d)(?=.*[\-\+\?\*\$\[\]\^\.\(\)\|`~!@#%&_ ={}:;  ',/])(?=.*[A-Z]).{8,128}";
            const string fourOfCombination4 = @"(?=.*[\-\+\?\*\$\[\]\^\.\(\)\|`~!@#%&_ ={}:;  ',/])(?=.*[a-z])(?=.*[A-Z]).{8,128}";
            const string allFourCombination = @"(?=.*[\-\+\?\*\$\[\]\^\.\(\)\|`~!@#%&_ ={}:;  ',/])(?=.*[a-z])(?=.*[A-Z])(?=.*\d).{8,128}";

            // The five alternatives are joined with "|" and each is anchored separately, so
            // matching any one is enough. "Abcdefg1" passes through upper, lower and digit.
            // "abcdefg1" has only two classes and fails all five.
            string combinedPassword =
                string.Format(@"(^{0}$)|(^{1}$)|(^{2}$)|(^{3}$)|(^{4}$)", fourOfCombination, fourOfCombination2,
                              fourOfCombination3, fourOfCombination4, allFourCombination);
            Regex reg = new Regex(combinedPassword);
            if (!reg.Match(objectToValidate).Success) LogValidationResult(validationResults, MessageTemplate, currentTarget, key);
        }
    }
}
