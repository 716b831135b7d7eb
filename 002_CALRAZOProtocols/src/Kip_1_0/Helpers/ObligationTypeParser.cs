/*
 * Splits an input into a known obligation type prefix and the title text after it, matching
 * against the values of the ObligationCustomType resources.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using CALRAZO.Protocols.Helpers;
using CALRAZO.Protocols.Kip_1_0.Resources;

namespace CALRAZO.Protocols.Kip_1_0.Helpers
{
    public static class ObligationTypeParser
    {
        public static bool TryParse(string input, out string type, out string title)
        {
            type = null;
            title = string.Empty;
            // Null or empty input fails with type null and title empty.
            if (string.IsNullOrEmpty(input)) return false;
            // Candidates are sorted longest first, so the longest matching prefix wins: with "AB"
            // and "ABC" loaded, "ABC x" gives type "ABC" and the rest, passed through
            // TrimmedOrNull, as the title.
            foreach (string t in _obligationCustomTypeResourceSet)
            {
                if (input.StartsWith(t))
                {
                    type = t;
                    title = input.Substring(t.Length).TrimmedOrNull();
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Loaded once when the class initializes, using the UI culture at that moment; the
        /// StartsWith call above compares using the current culture.
        /// </summary>
        private static List<string> _obligationCustomTypeResourceSet =
            ObligationCustomType.ResourceManager.GetResourceSet(CultureInfo.CurrentUICulture, true, true)
                .OfType<System.Collections.DictionaryEntry>()
                .Select(i => i.Value.ToString()).OrderByDescending(i => i.Length).ToList();
    }
}
