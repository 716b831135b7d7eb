using System;
using System.Text.RegularExpressions;
using TaxId = System.String;

namespace CALRAZO.Validators
{
    /// <summary>
    /// Provides methods to clean up numbers from unwanted characters.
    /// </summary>
    public static class NumberNormalizer
    {
        /// <summary>
        /// Keeps ASCII letters and digits only; letters with diacritics are removed too.
        /// </summary>
        private static readonly Regex _digitsAndLettersOnlyRegex = new Regex("[^a-zA-Z0-9]", RegexOptions.Compiled);
        /// <summary>
        /// Removes only spaces, tabs and line breaks; other separators are kept.
        /// </summary>
        private static readonly Regex _noWhitespacesRegex = new Regex("[ \\t\\n\\r]", RegexOptions.Compiled);
        private static readonly Regex _digitsOnlyRegex = new Regex("[^0-9]", RegexOptions.Compiled);
        /// <summary>
        /// Like the alphanumeric filter but keeps dots, which Swiss numbers use.
        /// </summary>
        private static readonly Regex _digitsAndDotsOnlyRegex = new Regex("[^a-zA-Z0-9.]", RegexOptions.Compiled);

        /// <summary>
        /// Cleans up tax ID by removing unwanted characters and letters.
        /// </summary>
        /// <param name="taxId">The tax ID.</param>
        /// <returns>Tax ID representing only alphanumeric values in the font ASCII range.</returns>
        public static string NormalizeTaxId(TaxId taxId)
        {
            if (taxId == null)
            {
                throw new ArgumentNullException("taxId");
            }

            // The test is case-sensitive and runs on the raw input, so "che" or a leading space
            // goes through the general cleanup and loses its dots.
            if (taxId.StartsWith("CHE"))
            {
                taxId = CleanUpSwissNumber(taxId);
            }
            else
            {
                taxId = CleanUpNumber(taxId);
            }

            // A number that already has its prefix is returned before the prefix-adding check, so
            // "PL" is never added twice.
            if (TaxIdValidator.IsPolishNipWithPrefix(taxId))
            {
                return taxId;
            }

            if (TaxIdValidator.IsPolishNipWithoutPrefix(taxId))
            {
                // A bare domestic NIP gets the "PL" prefix; anything else is returned cleaned but
                // unchanged.
                return "PL" + taxId;
            }

            return taxId;
        }

        /// <summary>
        /// Cleans up tax ID by removing unwanted characters and letters and optionally adding the Polish country code.
        /// </summary>
        /// <param name="taxId">The tax ID.</param>
        /// <param name="addCountryCode">If true, Polish country code is added; otherwise not.</param>
        /// <returns>
        /// Tax ID representing only alphanumeric values in the font ASCII range.
        /// </returns>
        public static string NormalizeTaxId(TaxId taxId, bool addCountryCode)
        {
            if (taxId == null)
            {
                throw new ArgumentNullException("taxId");
            }

            if (taxId.StartsWith("CHE"))
            {
                taxId = CleanUpSwissNumber(taxId);
            }
            else
            {
                taxId = CleanUpNumber(taxId);
            }

            if (TaxIdValidator.IsPolishNipWithPrefix(taxId))
            {
                return taxId;
            }

            // Same steps as the overload above; the prefix is added only when asked for.
            if (addCountryCode && TaxIdValidator.IsPolishNipWithoutPrefix(taxId))
            {
                return "PL" + taxId;
            }

            return taxId;
        }

        /// <summary>
        /// Cleans up PESEL from unwanted characters.
        /// </summary>
        /// <param name="pesel">The PESEL.</param>
        /// <returns>PESEL consiting of digits only.</returns>
        public static string NormalizePesel(string pesel)
        {
            if (pesel == null)
            {
                throw new ArgumentNullException("pesel");
            }

            // Any non-digit is removed, so an input with no digits gives an empty string.
            return _digitsOnlyRegex.Replace(pesel, string.Empty);
        }

        /// <summary>
        /// Cleans up REGON from unwanted characters.
        /// </summary>
        /// <param name="regon">The REGON.</param>
        /// <returns>REGON consiting of digits only.</returns>
        public static string NormalizeRegon(string regon)
        {
            if (regon == null)
            {
                throw new ArgumentNullException("regon");
            }

            return _digitsOnlyRegex.Replace(regon, string.Empty);
        }

        /// <summary>
        /// Cleans up identity number from unwanted characters.
        /// </summary>
        /// <param name="otherIdentityNumber">The identity number.</param>
        /// <returns>Clean identity number value.</returns>
        public static string NormalizeOtherIdentityNumber(string otherIdentityNumber)
        {
            if (otherIdentityNumber == null)
            {
                throw new ArgumentNullException("otherIdentityNumber");
            }

            // Empty or all-whitespace input gives an empty string; no exception is thrown.
            return _noWhitespacesRegex.Replace(otherIdentityNumber, string.Empty);
        }

        /// <summary>
        /// Cleans up the number from unwanted characters.
        /// </summary>
        /// <param name="number">The number.</param>
        /// <returns>Number consiting of digits and letters only.</returns>
        public static string CleanUpNumber(string number)
        {
            if (number == null)
            {
                throw new ArgumentNullException("number");
            }

            return _digitsAndLettersOnlyRegex.Replace(number, string.Empty);
        }

        /// <summary>
        /// Cleans up the swiss number from unwanted characters.
        /// </summary>
        /// <param name="number">The number.</param>
        /// <returns>Swiss number</returns>
        public static string CleanUpSwissNumber(string number)
        {
            if (number == null)
            {
                throw new ArgumentNullException("number");
            }

            return _digitsAndDotsOnlyRegex.Replace(number, string.Empty);
        }
    }
}
