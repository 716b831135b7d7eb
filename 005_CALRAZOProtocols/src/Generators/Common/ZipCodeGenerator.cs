/*
 * Builds random, postal-code-like strings for a country code. Generate looks up a formatter for
 * the code in the _generators table, or falls back to GeneralCode for unlisted codes, then cuts
 * the result to ZipCodeMaxLength characters. Most formatters build their output the same way: an
 * optional country-code prefix from GeneratePrefix and GenerateSeparator, then a body from
 * GenerateDigits, GenerateLetters and fixed text. Every method draws from the one static _random,
 * so each result depends on how many draws came before it. Passing maxLength = true makes each
 * random choice take its longest option.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace CALRAZO.Protocols.Generators.Common
{
    public static class ZipCodeGenerator
    {
        /// <summary>
        /// Hard cap applied by Generate after formatting. NDigitCode and GeneralCode also measure
        /// against it.
        /// </summary>
        private const int ZipCodeMaxLength = 13;
        /// <summary>
        /// Shared by every method here. It is seeded from the millisecond part of the current time,
        /// a value from 0 to 999.
        /// </summary>
        private static Random _random = new Random(DateTime.Now.Millisecond);
        /// <summary>
        /// Candidates for the character between the country-code prefix and the body: space, hyphen
        /// or nothing. GenerateSeparator depends on this order.
        /// </summary>
        private static string[] _separators = new string[3] { " ", "-", string.Empty };
        /// <summary>
        /// Letter pool for GenerateLetters, picked by index.
        /// </summary>
        private static string[] _letters = new string[26] { "A", "B", "C", "D", "E", "F", "G", "H", "I", "J", "K", "L", "M", "N", "O", "P", "Q", "R", "S", "T", "U", "V", "X", "Y", "W", "Z" };
        /// <summary>
        /// Keyed by exact, case-sensitive country code, and each value receives the key back as its
        /// first argument. "UK" reuses GBCode and "EL" uses ELCode, and both write a fixed prefix
        /// instead of the key. The "FK" entry appends constant text to a normal prefix.
        /// </summary>
        private static IDictionary<string, Func<string, bool, string>> _generators = new Dictionary<string, Func<string, bool, string>>
        {
            { "AM", AMCode },
            { "AR", ARCode },
            { "AU", FourDigitCode },
            { "AT", ATCode },
            { "AZ", FourDigitCode },
            { "BA", FiveDigitCode },
            { "BD", FourDigitCode },
            { "BE", BECode },
            { "BG", FourDigitCode },
            { "BH", BHCode },
            { "BM", BMCode },
            { "BN", BNCode },
            { "BR", BRCode },
            { "BY", SixDigitCode },
            { "CH", FourDigitCode },
            { "CL", SevenDigitCode },
            { "CN", SixDigitCode },
            { "CR", FourDigitCode },
            { "CU", CUCode },
            { "CV", FourDigitCode },
            { "CY", FourDigitCode },
            { "CZ", CZCode },
            { "DE", DECode },
            { "DK", FourDigitCode },
            { "DO", FiveDigitCode },
            { "DZ", FiveDigitCode },
            { "EC", ECCode },
            { "EE", FiveDigitCode },
            { "EG", FiveDigitCode },
            { "ES", ESCode },
            { "ET", FourDigitCode },
            { "FI", FiveDigitCode },
            { "FJ", FJCode },
            { "FK", (c, m) => GeneratePrefix(c, m) + "FIQQ 1ZZ" },
            { "FR", FRCode },
            { "GB", GBCode },
            { "UK", GBCode },
            { "GE", FourDigitCode },
            { "GF", FiveDigitCode },
            { "GN", GNCode },
            { "EL", ELCode },
            { "GT", FiveDigitCode },
            { "GW", FourDigitCode },
            { "HN", HNCode },
            { "HR", FiveDigitCode },
            { "HT", HTCode },
            { "HU", HUCode },
            { "ID", FiveDigitCode },
            { "IL", FiveDigitCode },
            { "IN", INCode },
            { "IQ", FiveDigitCode },
            { "IR", TenDigitCode },
            { "IS", ThreeDigitCode },
            { "IT", FiveDigitCode },
            { "JO", FiveDigitCode },
            { "JP", JPCode },
            { "KE", FiveDigitCode },
            { "KG", SixDigitCode },
            { "KH", FiveDigitCode },
            { "KR", KRCode },
            { "KW", FiveDigitCode },
            { "KZ", SixDigitCode },
            { "LA", FiveDigitCode },
            { "LB", LBCode },
            { "LT", FiveDigitCode },
            { "LU", LUCode },
            { "LV", FourDigitCode },
            { "MA", FiveDigitCode },
            { "MC", FiveDigitCode },
            { "MD", FourDigitCode },
            { "ME", FiveDigitCode },
            { "MG", ThreeDigitCode },
            { "MK", FourDigitCode },
            { "MM", FiveDigitCode },
            { "MN", SixDigitCode },
            { "MT", MTCode },
            { "MU", MUCode },
            { "MV", FiveDigitCode },
            { "MX", FiveDigitCode },
            { "MY", FiveDigitCode },
            { "MZ", FourDigitCode },
            { "NE", FourDigitCode },          
            { "NG", SixDigitCode },
            { "NI", NICode },
            { "NL", NLCode },
            { "NO", FourDigitCode },
            { "NP", FiveDigitCode },
            { "NZ", FourDigitCode },
            { "OM", ThreeDigitCode },
            { "PG", ThreeDigitCode },
            { "PH", FourDigitCode },
            { "PK", FiveDigitCode },
            { "PL", PLCode },
            { "PT", PTCode },
            { "PY", FourDigitCode },
            { "RO", ROCode },
            { "RS", FiveDigitCode },
            { "RU", SixDigitCode },
            { "SA", FiveDigitCode },
            { "SD", FiveDigitCode },
            { "SE", SECode },
            { "SG", SixDigitCode },
            { "SI", FourDigitCode },
            { "SK", SKCode },
            { "SM", FiveDigitCode },
            { "SN", FiveDigitCode },
            { "SO", SOCode },
            { "SV", SVCode },
            { "SZ", SZCode },
            { "TH", FiveDigitCode },
            { "TJ", SixDigitCode },
            { "TM", SixDigitCode },
            { "TN", FourDigitCode },
            { "TR", FiveDigitCode },
            { "UA", FiveDigitCode },
            { "US", USCode },
            { "UY", FiveDigitCode },
            { "UZ", SixDigitCode },
            { "VA", FiveDigitCode },
            { "VE", FourDigitCode },
            { "VN", SixDigitCode },
            { "ZA", FourDigitCode },
            { "ZM", FiveDigitCode }
        };

        /// <summary>
        /// Returns a formatted code no longer than 13 characters. Example: "US" with maxLength
        /// gives "US" + one separator + 5 digits + "-" + 4 digits = 13, so nothing is cut. A null
        /// countryCode makes Dictionary.ContainsKey throw ArgumentNullException.
        /// </summary>
        public static string Generate(string countryCode, bool maxLength)
        {
            string zip = string.Empty;
            if (_generators.ContainsKey(countryCode))
                zip = _generators[countryCode](countryCode, maxLength);
            else zip = GeneralCode(countryCode, maxLength);
            // Cuts from the right, so the prefix survives and trailing body characters are lost.
            if (zip.Length > ZipCodeMaxLength)
                zip = zip.Substring(0, ZipCodeMaxLength);
            return zip;
        }

        /// <summary>
        /// Ignores country entirely and always yields two digits, a hyphen and three digits.
        /// </summary>
        public static string Generate()
        {
            return $"{_random.Next(9)}{_random.Next(9)}-{_random.Next(9)}{_random.Next(9)}{_random.Next(9)}";
        }

        /// <summary>
        /// Appends one random digit per step, formatted with the invariant culture. Zero or a
        /// negative count returns an empty string.
        /// </summary>
        private static string GenerateDigits(int numberOfDigits)
        {
            var zip = string.Empty;
            for (int i = 0; i < numberOfDigits; i++)
            {
                zip += _random.Next(9).ToString(CultureInfo.InvariantCulture);
            }
            return zip;
        }

        /// <summary>
        /// Concatenates the requested number of single letters drawn from _letters. Zero or a
        /// negative count yields an empty string.
        /// </summary>
        private static string GenerateLetters(int numberOfLeters)
        {
            var result = string.Empty;
            for (int i = 0; i < numberOfLeters; i++)
            {
                result += _letters[_random.Next(_letters.Length - 1)];
            }
            return result;
        }

        /// <summary>
        /// Next(100) &gt; 50 holds for 49 of the 100 outcomes. So without maxLength about half the
        /// calls return no prefix. With maxLength the prefix is always present, and its separator
        /// is then never empty.
        /// </summary>
        private static string GeneratePrefix(string countryCode, bool maxLength)
        {
            if (_random.Next(100) > 50 && !maxLength)
                return string.Empty;
            return $"{countryCode}{GenerateSeparator(maxLength)}";
        }

        /// <summary>
        /// Shortened prefix used by the FR/ES/DE/HU/BE/AT/LU formatters: the first numberOfLetters
        /// characters of the code plus any of the three separators. It ignores maxLength, and
        /// Substring throws if the code is shorter than numberOfLetters.
        /// </summary>
        private static string GeneratePrefix(string countryCode, int numberOfLetters)
        {
            if (_random.Next(100) > 50)
                return string.Empty;
            return $"{countryCode.Substring(0, numberOfLetters)}{GenerateSeparator(false)}";
        }

        /// <summary>
        /// Without maxLength all three separators stay in play. With maxLength only the longest
        /// (space and hyphen) remain, so the prefix is always code plus one character.
        /// </summary>
        private static string GenerateSeparator(bool maxLength)
        {
            var separators = _separators;
            if (maxLength)
            {
                var max = _separators.Max(s => s.Length);
                separators = _separators.Where(s => s.Length == max).ToArray();
            }
            // Spreads a draw over 0 to 99 per candidate beyond the first. Two candidates give
            // 0..99 and three give 0..199. Dividing by 100 and rounding then turns it into an
            // index.
            var i = (decimal)_random.Next((separators.Length - 1) * 100);
            // Math.Round on decimal rounds halves to even. For three candidates, draws 0..50 give
            // space, 51..149 give hyphen and 150..199 give empty. For the two maxLength
            // candidates, 0..50 give space and 51..99 give hyphen. The index is applied to
            // _separators, whose first two entries are those same two.
            return _separators[(int)Math.Round((i / 100))];
        }

        /// <summary>
        /// Fallback for codes missing from _generators: digits only. It uses 13 digits with
        /// maxLength, otherwise Next(3, 13), which gives 3 to 12.
        /// </summary>
        private static string GeneralCode(string countryCode, bool maxLength)
        {
            var length = maxLength ? ZipCodeMaxLength : _random.Next(3, ZipCodeMaxLength);
            return NDigitCode(countryCode, length, maxLength);
        }

        /// <summary>
        /// Prefix plus a run of digits. If that runs past 13 characters and the prefix carries a
        /// separator, the separator is dropped to save one character. Example: "XX" with maxLength
        /// gives "XX-" plus 13 digits, 16 characters. That becomes "XX" plus 13 digits, and
        /// Generate then trims it to "XX" plus 11 digits.
        /// </summary>
        private static string NDigitCode(string countryCode, int numberOfDigits, bool maxLength)
        {
            var prefix = GeneratePrefix(countryCode, maxLength);
            var digits = GenerateDigits(numberOfDigits);
            var result = $"{prefix}{digits}";
            if (result.Length > ZipCodeMaxLength && prefix.Length > 2)
                result = $"{countryCode}{digits}";
            return result;
        }

        /// <summary>
        /// Six digits on 49 of 100 draws or whenever maxLength is set, otherwise four.
        /// </summary>
        private static string AMCode(string countryCode, bool maxLength)
        {
            var digits = 4;
            if (_random.Next(100) > 50 || maxLength)
                digits = 6;
            return NDigitCode(countryCode, digits, maxLength);
        }

        private static string FiveDigitCode(string countryCode, bool maxLength)
        {
            return NDigitCode(countryCode, 5, maxLength);
        }

        private static string FourDigitCode(string countryCode, bool maxLength)
        {
            return NDigitCode(countryCode, 4, maxLength);
        }

        private static string SixDigitCode(string countryCode, bool maxLength)
        {
            return NDigitCode(countryCode, 6, maxLength);
        }

        private static string ThreeDigitCode(string countryCode, bool maxLength)
        {
            return NDigitCode(countryCode, 3, maxLength);
        }

        private static string SevenDigitCode(string countryCode, bool maxLength)
        {
            return NDigitCode(countryCode, 7, maxLength);
        }

        private static string TenDigitCode(string countryCode, bool maxLength)
        {
            return NDigitCode(countryCode, 10, maxLength);
        }

        /// <summary>
        /// The body is 13 digits with maxLength, otherwise Next(1, 12), which gives 1 to 11 digits.
        /// A second hyphen or space is always inserted after the prefix, even when the prefix is
        /// empty, so the result can begin with that character.
        /// </summary>
        private static string FJCode(string countryCode, bool maxLength)
        {
            var digits = maxLength ? GenerateDigits(ZipCodeMaxLength) : GenerateDigits(_random.Next(1, 12));
            return $"{GeneratePrefix(countryCode, maxLength)}{(_random.Next(100) > 50 ? "-" : " ")}{digits}";
        }

        /// <summary>
        /// Always uses "GR" as the prefix, whatever key selected it. The body is five digits.
        /// </summary>
        private static string ELCode(string countryCode, bool maxLength)
        {
            var prefix = GeneratePrefix("GR", maxLength);
            var digits = GenerateDigits(5);
            return $"{prefix}{digits}";
        }

        /// <summary>
        /// Always prefixes "GB". The shape is letters, a digit, an optional digit or letter, a
        /// space, a digit and two letters. With maxLength: 3-character prefix + 2 letters + 1 + 1 +
        /// space + 3 = 11 characters. Without it, Next(1, 2) returns 1, so only one leading letter
        /// appears.
        /// </summary>
        private static string GBCode(string countryCode, bool maxLength)
        {
            return $"{GeneratePrefix("GB", maxLength)}{GenerateLetters(maxLength ? 2 : _random.Next(1, 2))}{GenerateDigits(1)}{((_random.Next(100) > 50 || maxLength) ? (_random.Next(100) > 50 ? GenerateDigits(1) : GenerateLetters(1)) : string.Empty)} {GenerateDigits(1)}{GenerateLetters(2)}";
        }

        /// <summary>
        /// On 49 of 100 draws, or with maxLength, this uses the full prefix. Otherwise it uses the
        /// one-letter prefix ("F", "F-", "F " or nothing). The same pattern repeats in ESCode,
        /// HUCode, DECode, BECode, ATCode and LUCode with their own digit counts.
        /// </summary>
        private static string FRCode(string countryCode, bool maxLength)
        {
            return $"{((_random.Next(100) > 50 || maxLength) ? GeneratePrefix(countryCode, maxLength) : GeneratePrefix(countryCode, 1))}{GenerateDigits(5)}";
        }

        private static string ESCode(string countryCode, bool maxLength)
        {
            return $"{((_random.Next(100) > 50 || maxLength) ? GeneratePrefix(countryCode, maxLength) : GeneratePrefix(countryCode, 1))}{GenerateDigits(5)}";
        }

        /// <summary>
        /// The body is letter, four digits, letter: six characters after the optional prefix.
        /// </summary>
        private static string ECCode(string countryCode, bool maxLength)
        {
            return $"{GeneratePrefix(countryCode, maxLength)}{GenerateLetters(1)}{GenerateDigits(4)}{GenerateLetters(1)}";
        }

        /// <summary>
        /// The body is three digits, the literal " BP ", then 10 digits with maxLength, or 1 to 9
        /// digits otherwise.
        /// </summary>
        private static string GNCode(string countryCode, bool maxLength)
        {
            // With maxLength the 10 trailing digits push past the cap, so Generate trims them.
            return $"{GeneratePrefix(countryCode, maxLength)}{GenerateDigits(3)} BP {GenerateDigits(maxLength ? 10 : _random.Next(1, 10))}";
        }

        private static string HNCode(string countryCode, bool maxLength)
        {
            return $"{GeneratePrefix(countryCode, maxLength)}{GenerateLetters(2)}{GenerateDigits(4)}";
        }

        /// <summary>
        /// No separator and no random prefix: always "HT" followed by four digits, ignoring both
        /// arguments.
        /// </summary>
        private static string HTCode(string countryCode, bool maxLength)
        {
            return $"HT{GenerateDigits(4)}";
        }

        private static string HUCode(string countryCode, bool maxLength)
        {
            return $"{((_random.Next(100) > 50 || maxLength) ? GeneratePrefix(countryCode, maxLength) : GeneratePrefix(countryCode, 1))}{GenerateDigits(4)}";
        }

        /// <summary>
        /// With maxLength or on a 49/100 draw, the six digits are split 3 + space + 3; otherwise
        /// they form one run of six.
        /// </summary>
        private static string INCode(string countryCode, bool maxLength)
        {
            return $"{GeneratePrefix(countryCode, maxLength)}{((_random.Next(100) > 50 || maxLength) ? $"{GenerateDigits(3)} {GenerateDigits(3)}" : GenerateDigits(6))}";
        }

        private static string DECode(string countryCode, bool maxLength)
        {
            return $"{((_random.Next(100) > 50 || maxLength) ? GeneratePrefix(countryCode, maxLength) : GeneratePrefix(countryCode, 1))}{GenerateDigits(5)}";
        }

        /// <summary>
        /// Three digits, a space, two digits. SECode produces the same shape.
        /// </summary>
        private static string CZCode(string countryCode, bool maxLength)
        {
            return $"{GeneratePrefix(countryCode, maxLength)}{GenerateDigits(3)} {GenerateDigits(2)}";
        }

        /// <summary>
        /// Fixed "CP " between prefix and five digits. SVCode does the same with four digits.
        /// </summary>
        private static string CUCode(string countryCode, bool maxLength)
        {
            return $"{GeneratePrefix(countryCode, maxLength)}CP {GenerateDigits(5)}";
        }

        private static string BNCode(string countryCode, bool maxLength)
        {
            return $"{GeneratePrefix(countryCode, maxLength)}{GenerateLetters(2)}{GenerateDigits(4)}";
        }

        /// <summary>
        /// Each of the four positions is chosen independently as a digit or a letter, with a space
        /// after the second.
        /// </summary>
        private static string BMCode(string countryCode, bool maxLength)
        {
            return $"{GeneratePrefix(countryCode, maxLength)}{(_random.Next(100) > 50 ? GenerateDigits(1) : GenerateLetters(1))}{(_random.Next(100) > 50 ? GenerateDigits(1) : GenerateLetters(1))} {(_random.Next(100) > 50 ? GenerateDigits(1) : GenerateLetters(1))}{(_random.Next(100) > 50 ? GenerateDigits(1) : GenerateLetters(1))}";
        }

        /// <summary>
        /// Five digits, hyphen, three digits; with maxLength 3 + 9 = 12 characters.
        /// </summary>
        private static string BRCode(string countryCode, bool maxLength)
        {
            return $"{GeneratePrefix(countryCode, maxLength)}{GenerateDigits(5)}-{GenerateDigits(3)}";
        }

        /// <summary>
        /// Four digits with maxLength. Otherwise Next(3, 4) returns 3, giving three digits.
        /// </summary>
        private static string BHCode(string countryCode, bool maxLength)
        {
            return $"{GeneratePrefix(countryCode, maxLength)}{GenerateDigits(maxLength ? 4 : _random.Next(3, 4))}";
        }

        private static string BECode(string countryCode, bool maxLength)
        {
            return $"{((_random.Next(100) > 50 || maxLength) ? GeneratePrefix(countryCode, maxLength) : GeneratePrefix(countryCode, 1))}{GenerateDigits(4)}";
        }

        private static string ATCode(string countryCode, bool maxLength)
        {
            return $"{((_random.Next(100) > 50 || maxLength) ? GeneratePrefix(countryCode, maxLength) : GeneratePrefix(countryCode, 1))}{GenerateDigits(4)}";
        }

        /// <summary>
        /// Three digits, hyphen, four digits. With maxLength 3 + 8 = 11 characters.
        /// </summary>
        private static string JPCode(string countryCode, bool maxLength)
        {
            return $"{GeneratePrefix(countryCode, maxLength)}{GenerateDigits(3)}-{GenerateDigits(4)}";
        }

        /// <summary>
        /// Three digits, hyphen, three digits.
        /// </summary>
        private static string KRCode(string countryCode, bool maxLength)
        {
            return $"{GeneratePrefix(countryCode, maxLength)}{GenerateDigits(3)}-{GenerateDigits(3)}";
        }

        private static string LBCode(string countryCode, bool maxLength)
        {
            // The threshold is 10 here, not 50, so the two-block "dddd dddd" form is chosen on 89
            // of 100 draws. A single four-digit block is chosen otherwise.
            if (_random.Next(100) > 10 || maxLength)
                return $"{GeneratePrefix(countryCode, maxLength)}{GenerateDigits(4)} {GenerateDigits(4)}";
            return $"{GeneratePrefix(countryCode, maxLength)}{GenerateDigits(4)}";
        }

        private static string LUCode(string countryCode, bool maxLength)
        {
            return $"{((_random.Next(100) > 50 || maxLength) ? GeneratePrefix(countryCode, maxLength) : GeneratePrefix(countryCode, 1))}{GenerateDigits(4)}";
        }

        /// <summary>
        /// Three letters, a space, four digits.
        /// </summary>
        private static string MTCode(string countryCode, bool maxLength)
        {
            return $"{GeneratePrefix(countryCode, maxLength)}{GenerateLetters(3)} {GenerateDigits(4)}";
        }

        /// <summary>
        /// Letters, digits, letters (3 + 2 + 3). With maxLength the total is 11 characters.
        /// </summary>
        private static string MUCode(string countryCode, bool maxLength)
        {
            return $"{GeneratePrefix(countryCode, maxLength)}{GenerateLetters(3)}{GenerateDigits(2)}{GenerateLetters(3)}";
        }

        /// <summary>
        /// Two hyphens split seven digits 3-3-1, so the prefixed maxLength form is 12 characters.
        /// </summary>
        private static string NICode(string countryCode, bool maxLength)
        {
            return $"{GeneratePrefix(countryCode, maxLength)}{GenerateDigits(3)}-{GenerateDigits(3)}-{GenerateDigits(1)}";
        }

        private static string NLCode(string countryCode, bool maxLength)
        {
            // With maxLength or on a 49/100 draw, two letters follow the four digits after a
            // space.
            if (_random.Next(100) > 50 || maxLength)
                return $"{GeneratePrefix(countryCode, maxLength)}{GenerateDigits(4)} {GenerateLetters(2)}";
            return $"{GeneratePrefix(countryCode, maxLength)}{GenerateDigits(4)}";
        }

        /// <summary>
        /// Two digits, hyphen, three digits.
        /// </summary>
        private static string PLCode(string countryCode, bool maxLength)
        {
            return $"{GeneratePrefix(countryCode, maxLength)}{GenerateDigits(2)}-{GenerateDigits(3)}";
        }

        private static string PTCode(string countryCode, bool maxLength)
        {
            // The long form "dddd-ddd" is forced by maxLength, otherwise it appears on 49 of 100
            // draws.
            if (_random.Next(100) > 50 || maxLength)
                return $"{GeneratePrefix(countryCode, maxLength)}{GenerateDigits(4)}-{GenerateDigits(3)}";
            return $"{GeneratePrefix(countryCode, maxLength)}{GenerateDigits(4)}";
        }

        private static string ROCode(string countryCode, bool maxLength)
        {
            // This draw happens before GeneratePrefix consumes its own draws, so it is not
            // affected by the prefix choice.
            var rand = _random.Next(100);
            var prefix = GeneratePrefix(countryCode, maxLength);
            // Draws 0..32 (or maxLength) give six digits, 67..99 give four, and 33..66 fall
            // through to five.
            if (rand < 33 || maxLength)
                return $"{prefix}{GenerateDigits(6)}";
            else if (rand > 66)
                return $"{prefix}{GenerateDigits(4)}";
            return $"{prefix}{GenerateDigits(5)}";
        }

        private static string SECode(string countryCode, bool maxLength)
        {
            return $"{GeneratePrefix(countryCode, maxLength)}{GenerateDigits(3)} {GenerateDigits(2)}";
        }

        private static string SKCode(string countryCode, bool maxLength)
        {
            // Same digits either way; only the space in "ddd dd" is optional.
            if (_random.Next(100) > 50 || maxLength)
                return $"{GeneratePrefix(countryCode, maxLength)}{GenerateDigits(3)} {GenerateDigits(2)}";
            return $"{GeneratePrefix(countryCode, maxLength)}{GenerateDigits(5)}";
        }

        /// <summary>
        /// No country prefix and maxLength is ignored: letter, four digits, three letters.
        /// </summary>
        private static string ARCode(string countryCode, bool maxLength)
        {
            return $"{GenerateLetters(1)}{GenerateDigits(4)}{GenerateLetters(3)}";
        }

        /// <summary>
        /// Two letters and five digits, separated by two spaces. With maxLength the total is 12
        /// characters.
        /// </summary>
        private static string SOCode(string countryCode, bool maxLength)
        {
            return $"{GeneratePrefix(countryCode, maxLength)}{GenerateLetters(2)}  {GenerateDigits(5)}";
        }

        private static string SVCode(string countryCode, bool maxLength)
        {
            return $"{GeneratePrefix(countryCode, maxLength)}CP {GenerateDigits(4)}";
        }

        /// <summary>
        /// One letter and three digits.
        /// </summary>
        private static string SZCode(string countryCode, bool maxLength)
        {
            return $"{GeneratePrefix(countryCode, maxLength)}{GenerateLetters(1)}{GenerateDigits(3)}";
        }

        /// <summary>
        /// The "-dddd" extension is added with maxLength or on a 49/100 draw. The maxLength form is
        /// exactly 13 characters.
        /// </summary>
        private static string USCode(string countryCode, bool maxLength)
        {
            return $"{GeneratePrefix(countryCode, maxLength)}{GenerateDigits(5)}{((_random.Next(100) > 50 || maxLength) ? $"-{GenerateDigits(4)}" : string.Empty)}";
        }
    }
}
