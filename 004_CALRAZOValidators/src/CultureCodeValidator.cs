using System.Text.RegularExpressions;

namespace CALRAZO.Validators
{
    /// <summary>
    /// Provides methods for validating culture codes.
    /// </summary>
    public class CultureCodeValidator
    {
        /// <summary>
        /// Determines whether specified culture code can be assigned to <see cref="Entity.SynchronizationState.CultureCode"/>.
        /// </summary>
        /// <param name="cultureCode">The culture code.</param>
        /// <returns>true if the specified culture code is valid; otherwise false.</returns>
        public static bool IsValid(string cultureCode)
        {
            // Null or empty codes fail before the regex runs; the length cap is checked first,
            // though the pattern itself allows at most 12 characters, e.g. "sr-Latn" fails (script
            // must follow a region) while "sr-RS-Latn" passes.
            if (!string.IsNullOrEmpty(cultureCode) && cultureCode.Length <= MaxCultureCodeLength && _regex.IsMatch(cultureCode))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Maximum correct culture code length.
        /// </summary>
        private const int MaxCultureCodeLength = 16;

        /// <summary>
        /// Regular expression compiled into assembly.
        /// </summary>
        private static readonly Regex _regex = new Regex(@"^[a-z]{2,3}(?:-[A-Z]{2,3}(?:-[a-zA-Z]{4})?)?$", RegexOptions.Compiled);
    }
}
