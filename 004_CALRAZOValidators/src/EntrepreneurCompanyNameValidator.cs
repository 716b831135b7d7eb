/*
 * Checks that an entrepreneur's company name contains the person's first name and surname.
 * Validate trims and lowercases all three inputs and splits the company name into word tokens. It
 * then applies four rules in a fixed order and returns false at the first one that fails. Each
 * rule also rejects empty input on its own.
 */
using System;
using System.Linq;

namespace CALRAZO.Validators
{
    /// <summary>
    /// Validates company name, first name and surname attributes of an entrepreneur
    /// </summary>
    public class EntrepreneurCompanyNameValidator
    {
        /// <summary>
        /// Used to split the company name, first name and surname alike, so their tokens compare
        /// equally. Repeated separators yield no empty tokens because of RemoveEmptyEntries.
        /// </summary>
        private static char[] _separators = { ' ', '-', '–', '—', ',', '„', '”', '"', ';' };
        /// <summary>
        /// Minimum number of times the first name must occur in the company name when it is also
        /// one of the surname's words.
        /// </summary>
        private const int MinPersonPartCount = 2;

        /// <summary>
        /// Performs the validation. Returns a result indicating whether the validation has succeeded or failed.
        /// </summary>
        /// <param name="companyName">Value being validated.</param>
        /// <param name="firstName">Represents value of the roots.Entrypreneur.FirstName property.</param>
        /// <param name="surname">Represents value of the roots.Entrypreneur .Surname propoerty.</param>
        /// <returns><c>true</c> when the specified value is valid; otherwise <c>false</c>.</returns>
        public static bool Validate(string companyName, string firstName, string surname)
        {
            string companyNameInDbCase = string.Empty;
            string surnameInDbCase = string.Empty;
            string firstNameInDbCase = string.Empty;
            string[] companyNameParts = new string[0];

            if (!string.IsNullOrEmpty(companyName))
            {
                companyNameInDbCase = companyName.Trim().ToLower();
            }
            if (!string.IsNullOrEmpty(firstName))
            {
                firstNameInDbCase = firstName.Trim().ToLower();                
            }
            if (!string.IsNullOrEmpty(surname))
            {
                surnameInDbCase = surname.Trim().ToLower();               
            }
            if (!string.IsNullOrEmpty(companyNameInDbCase))
            {
                companyNameParts = companyNameInDbCase.Split(_separators, StringSplitOptions.RemoveEmptyEntries);
            }

            // All three values must be non-blank after trimming, so whitespace-only input fails
            // here.
            if (!NonEmptyStringRule(companyNameInDbCase, firstNameInDbCase, surnameInDbCase))
            {
                return false;
            }

            // Example: company "Jan Kowalski-Nowak Usługi" gives tokens [jan, kowalski, nowak,
            // usługi], and first name "jan" passes.
            if (!FirstNameRule(companyNameParts, firstNameInDbCase))
            {
                return false;
            }

            // Continuing the example, surname "kowalski-nowak" splits into [kowalski, nowak],
            // which appear consecutively from index 1, so it passes.
            if (!SurnameRule(companyNameParts, surnameInDbCase))
            {
                return false;
            }

            if (!SameFirstNameAndSurnameRule(companyNameParts, firstNameInDbCase, surnameInDbCase))
            {
                return false;
            }

            return true;
        }

        private static bool SameFirstNameAndSurnameRule(string[] companyNameParts, string firstName, string surname)
        {            
            if (string.IsNullOrEmpty(firstName) || string.IsNullOrEmpty(surname) || companyNameParts == null || companyNameParts.Length == 0)
            {
                return false;
            }

            // When the first name is also a word of the surname, one occurrence is taken by the
            // surname. The company name must therefore contain the first name at least twice, e.g.
            // "jan jan" for first name "jan" and surname "jan".
            if (surname.Split(_separators, StringSplitOptions.RemoveEmptyEntries).Contains(firstName) && companyNameParts.Count(p => p == firstName.ToLower()) < MinPersonPartCount)
            {
                return false;
            }

            return true;
        }

        private static bool FirstNameRule(string[] companyNameParts, string firstName)
        {
            if (string.IsNullOrEmpty(firstName))
            {
                return false;
            }

            string[] firstNameParts = firstName.Split(_separators, StringSplitOptions.RemoveEmptyEntries);

            if (companyNameParts == null || companyNameParts.Length == 0)
            {
                return false;
            }

            // Every word of a multi-word first name must appear somewhere among the company
            // tokens, in any order.
            return firstNameParts.All(firstNamePart => companyNameParts.Contains(firstNamePart));
        }

        private static bool SurnameRule(string[] companyNameParts, string surname)
        {
            if (string.IsNullOrEmpty(surname) || companyNameParts == null || companyNameParts.Length == 0)
            {
                return false;
            }

            string[] surnameParts = surname.Split(_separators, StringSplitOptions.RemoveEmptyEntries);
            switch (surnameParts.Length)
            {
                case 0:
                    return false;                
                case 1:
                    // A single-word surname only has to appear as a token anywhere in the company
                    // name.
                    return companyNameParts.Contains(surname);
                default:
                    // A multi-word surname must appear as one contiguous run of tokens in the same
                    // order. Each position holding the surname's first word is tried, and the run
                    // is compared as a slice.
                    for (int i = 0; i < companyNameParts.Length - 1; i++)
                    {
                        if (companyNameParts[i] == surnameParts[0] && i + surnameParts.Length <= companyNameParts.Length)
                        {
                            string[] part = new string[surnameParts.Length];
                            Array.Copy(companyNameParts, i, part, 0, surnameParts.Length);
                            if (part.SequenceEqual(surnameParts))
                            {
                                return true;
                            }
                        }
                    }
                    return false;                
            }
        }

        private static bool NonEmptyStringRule(string companyName, string firstName, string surname)
        {
            if (string.IsNullOrEmpty(companyName) || string.IsNullOrEmpty(firstName) || string.IsNullOrEmpty(surname))
            {
                return false;
            }
            return true;
        }
    }
}
