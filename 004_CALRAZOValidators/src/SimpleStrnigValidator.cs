/*
 * Checks single form values such as names, address parts and identity document fields against
 * fixed regular expressions. Each method passes its value and one static pattern to Regex.IsMatch
 * and returns whether the whole string matches, because every pattern is anchored with ^ and $.
 * The methods share no state beyond the patterns and can be called in any order. A null value
 * makes Regex.IsMatch throw ArgumentNullException.
 */
using System.Text.RegularExpressions;

namespace CALRAZO.Validators
{
    public class SimpleStrnigValidator
    {
        /// <summary>
        /// [^\W0-9_] is a word character that is neither a digit nor an underscore, so a first name
        /// takes letters and hyphens only, 2 to 32 of them: "Anna-Maria" passes and "Jan2" fails.
        /// </summary>
        private static string _firstNameRegex = "^([^\\W0-9_]|[-]){2,32}$";
        /// <summary>
        /// Surnames follow the same letter rule as first names and also allow whitespace, so "de la
        /// Cruz" passes.
        /// </summary>
        private static string _surnameRegex = "^([^\\W0-9_]|[-\\s]){2,32}$";
        private static string _cityRegex = "^[\\w\\s-\\d\\.]{2,32}$";
        private static string _streetRegex = "^[\\w\\s-\\.']{2,64}$";
        /// <summary>
        /// Takes one to five ASCII letters or digits, optionally followed by more slash-separated
        /// groups of the same kind: "12", "12A" and "12/3B" pass, while "12/" and "/3" fail.
        /// </summary>
        private static string _buildingRegex = @"^[A-Za-z0-9]{1,5}(\/[A-Za-z0-9]{1,5})*$";
        private static string _localRegex = "^[A-Za-z0-9]{1,5}$";
        /// <summary>
        /// A series of 2 to 3 letters and a number of 6 to 7 digits accept both identity card
        /// values (3 letters, 6 digits) and passport values (2 letters, 7 digits).
        /// </summary>
        private static string _identityDocumentNumberRegex = "^[0-9]{6,7}$";
        private static string _identityDocumentSeriesRegex = "^[A-Za-z]{2,3}$";
        private static string _identityCardNumberRegex = @"^[0-9]{6}$";
        private static string _identityCardSeriesRegex = "^[A-Za-z]{3}$";
        private static string _passportNumberRegex = @"^[0-9]{7}$";
        private static string _passportSeriesRegex = "^[A-Za-z]{2}$";
        

        public bool FirstNameValidate(string val)
        {
            return Regex.IsMatch(val, _firstNameRegex);
        }

        public bool SurnameValidate(string val)
        {
            return Regex.IsMatch(val, _surnameRegex);
        }

        public bool CityValidate(string val)
        {
            return Regex.IsMatch(val, _cityRegex);
        }

        public bool StreetValidate(string val)
        {
            return Regex.IsMatch(val, _streetRegex);
        }

        public bool BuildingValidate(string val)
        {
            return Regex.IsMatch(val, _buildingRegex);
        }

        public bool LocalValidate(string val)
        {
            return Regex.IsMatch(val, _localRegex);
        }

        [System.Obsolete("Use identity card or passport instead")]
        public bool IdentityDocumentSeriesValidate(string val)
        {
            return Regex.IsMatch(val, _identityDocumentSeriesRegex);
        }
        [System.Obsolete("Use identity card or passport instead")]
        public bool IdentityDocumentNumberVaidate(string val)
        {
            return Regex.IsMatch(val, _identityDocumentNumberRegex);
        }

        public bool IdentityCardSeriesValidate(string val)
        {
            return Regex.IsMatch(val, _identityCardSeriesRegex);
        }

        public bool IdentityCardNumberValidate(string val)
        {
            return Regex.IsMatch(val, _identityCardNumberRegex);
        }
        
        public bool PassportSeriesValidate(string val)
        {
            return Regex.IsMatch(val, _passportSeriesRegex);
        }

        public bool PassportNumberValidate(string val)
        {
            return Regex.IsMatch(val, _passportNumberRegex);
        }
    }
}
