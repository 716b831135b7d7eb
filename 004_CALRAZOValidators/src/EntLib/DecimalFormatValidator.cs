/*
 * Limits how many fractional digits a decimal shows when it is formatted with the current culture.
 * The constructor fixes the maximum. Each validation builds a regex from that maximum and the
 * culture's decimal separator, then matches the value's ToString output against it. A mismatch
 * logs one result from the default template.
 */
using System;
using System.Globalization;
using System.Text.RegularExpressions;
using Microsoft.Practices.EnterpriseLibrary.Validation;

namespace CALRAZO.Validators.EntLib
{
    public class DecimalFormatValidator : Validator<decimal>
    {
        private int _maxDecimalDigitsCount;

        public DecimalFormatValidator(int maxDecimalDigitsCount)
            : base(null, null)
        {
            // A negative maximum is rejected at construction. A maximum of zero means only whole
            // numbers are accepted.
            if (maxDecimalDigitsCount < 0) throw new ArgumentException("Value must be non-negative.", "maxDecimalDigitsCount");
            _maxDecimalDigitsCount = maxDecimalDigitsCount;
        }

        protected override string DefaultMessageTemplate
        {
            get { return "Format of a decimal ({0}) is invalid."; }
        }

        protected override void DoValidate(decimal objectToValidate, object currentTarget, string key, ValidationResults validationResults)
        {
            // The separator comes from the current culture, which ToString below also formats
            // with.
            string decimalSeparator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            Regex regex;

            if (_maxDecimalDigitsCount == 0)
            {
                // Allows only an optional minus sign followed by digits. For example, 12.0m
                // formats as "12.0" and fails, because decimal keeps its scale.
                regex = new Regex(@"^-?[0-9]+$");
            }
            else
            {
                // The separator is escaped before being put into the pattern. For example, with
                // "." as separator and max 2, "12.34" matches and "12.345" does not.
                regex = new Regex(@"^-?[0-9]+(" + Regex.Escape(decimalSeparator) + @"[0-9]{1," + _maxDecimalDigitsCount.ToString() + @"})?$");
            }
            // decimal.ToString keeps the trailing zeros of the stored scale. So 1.50m formats as
            // "1.50" and 1.500m as "1.500". With a maximum of 2, the second fails even though both
            // equal 1.5.
            string value = objectToValidate.ToString();

            if (!regex.IsMatch(value))
            {
                string message = string.Format(MessageTemplate, objectToValidate);

                LogValidationResult(validationResults, message, currentTarget, key);
            }
        }
    }
}
