/*
 * Converts a free-form phone number into a "+"-prefixed form. Polish numbers end up as "+48"
 * followed by the national digits. Formatting characters are stripped first, and the "48" country
 * prefix variants are unified. The number is then reduced to national digits, and "+48" is added
 * back unless it already carries a "+".
 */
using System.Text.RegularExpressions;

namespace CALRAZO.Validators
{
    /// <summary>
    /// Class responsible for normalization of phone numbers.
    /// </summary>
    public class PhoneNormalizer
    {
        /// <summary>
        /// Creates the national phone number from given phone number.
        /// </summary>
        /// <param name="number">Phone number in different format</param>
        /// <returns>Normalized phone number</returns>
        public static string GetCleanedPhoneNumber(string number)
        {
            // Longer markers are removed before their prefixes ("wew." before "wew", "w." before
            // "w") so no stray letters or dots remain. Every "w" anywhere is removed.
            string phoneNumber = number.Replace(" ", string.Empty)
                                       .Replace("-", string.Empty)
                                       .Replace("(", string.Empty)
                                       .Replace(")", string.Empty)
                                       .Replace("wew.", string.Empty)
                                       .Replace("wew", string.Empty)
                                       .Replace("w.", string.Empty)
                                       .Replace("w", string.Empty)
                                       .Replace("/", string.Empty);

            if (string.IsNullOrEmpty(phoneNumber))
            {
                return string.Empty;
            }

            // A bare "48" counts as a country prefix only with at least 11 characters. For
            // example, "481234567" (9 characters) is kept as a national number and becomes
            // "+48481234567".
            if (phoneNumber.Length >= 9 && (phoneNumber.StartsWith("+48") ||                
                (phoneNumber.StartsWith("48") && phoneNumber.Length >= "48123456789".Length) ||
                phoneNumber.StartsWith("0048")))
            {
                // A trunk "0" following the country code is dropped. For example, "0048 0 123 456
                // 789" becomes "+48123456789".
                if (phoneNumber.StartsWith("+480"))
                {
                    phoneNumber = phoneNumber.Remove(0, "+480".Length);
                    phoneNumber = phoneNumber.Insert(0, "+48");
                }
                else if (phoneNumber.StartsWith("480"))
                {
                    phoneNumber = phoneNumber.Remove(0, "480".Length);
                    phoneNumber = phoneNumber.Insert(0, "+48");
                }
                else if (phoneNumber.StartsWith("00480"))
                {
                    phoneNumber = phoneNumber.Remove(0, "00480".Length);
                    phoneNumber = phoneNumber.Insert(0, "+48");
                }
                else if (phoneNumber.StartsWith("48"))
                {
                    phoneNumber = phoneNumber.Remove(0, "48".Length);
                    phoneNumber = phoneNumber.Insert(0, "+48");
                }
            }

            if (phoneNumber.Length >= 9 && phoneNumber.StartsWith("+48"))
            {
                // The number starts with "+48", so IndexOf finds "48" at index 1 and the national
                // part remains.
                phoneNumber = phoneNumber.Substring(phoneNumber.IndexOf("48") + "48".Length);
            }

            // An international "00" prefix becomes "+" (e.g. "0049…" → "+49…"). A single leading
            // trunk "0" is removed.
            if (phoneNumber.Length >= 9 && phoneNumber.StartsWith("0") && !PhoneNumberContainsUnexpectedCharacters(phoneNumber))
            {
                if (phoneNumber.StartsWith("00"))            
                {
                    phoneNumber = "+" + phoneNumber.Substring("00".Length);                    
                }
                else                
                {
                    phoneNumber = phoneNumber.Substring("0".Length);
                }
            }

            // Any number still without "+" is treated as Polish national.
            if (phoneNumber[0] != '+')
            {
                phoneNumber = "+48" + phoneNumber;
            }

            return phoneNumber;
        }

        private static bool PhoneNumberContainsUnexpectedCharacters(string phoneNumber)
        {
            return !Regex.IsMatch(phoneNumber, @"^\+?[0-9]*$");
        }
    }
}
