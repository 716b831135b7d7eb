using System.Linq;
using System.Text.RegularExpressions;

namespace CALRAZO.Validators
{
    public static class PhonePattern
    {
        /// <summary>
        /// An optional "+", then digits, spaces, dashes, slashes and brackets, starting and ending
        /// with a digit, 9 to 20 characters in all.
        /// </summary>
        public const string Phone = @"^\+?[0-9][0-9 ()/-]{7,18}[0-9]$";
    }

    /// <summary>
    /// Checks a phone number's form and, for a Polish number, whether it is a mobile one by its
    /// first two digits.
    /// </summary>
    public static class PhoneNumberValidator
    {
        private static readonly string[] MobilePrefixes = { "45", "50", "51", "53", "57", "60", "66", "69", "72", "73", "78", "79", "88" };

        public static bool IsValid(string number)
        {
            return number != null && Regex.IsMatch(number, PhonePattern.Phone);
        }

        /// <summary>
        /// A foreign number is valid only as Unknown; a Polish one (nine digits after +48) is
        /// Mobile or else Landline or Fax.
        /// </summary>
        public static bool IsValidByType(string number, PhoneType type)
        {
            if (!IsValid(number))
            {
                return false;
            }

            string cleaned = PhoneNormalizer.GetCleanedPhoneNumber(number);
            if (!cleaned.StartsWith("+48") || cleaned.Length != 12)
            {
                return type == PhoneType.Unknown;
            }

            bool mobile = MobilePrefixes.Contains(cleaned.Substring(3, 2));
            return type == PhoneType.Mobile ? mobile : !mobile && type != PhoneType.Unknown;
        }
    }
}
