/*
 * Produces random letters, letter strings and positive integers, all drawn from one static Random
 * that every method shares.
 */
using System;
using System.Text;

namespace CALRAZO.Protocols.Generators.Common
{
    /// <summary>
    /// Builds random letter strings and numbers for test documents.
    /// </summary>
    public static class StringGenerator
    {
        private static Random _random = new Random();
        private const string SmallLetters = "abcdefghijklmnopqrstuvwxyz";
        private const string CapitalLetters = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";

        /// <summary>
        /// A string of exactly the given number of letters.
        /// </summary>
        public static string Generate(int length)
        {
            var result = new StringBuilder(length);
            for (int i = 0; i < length; i++)
            {
                // Each position first picks lower or upper case, then a letter from that alphabet.
                // A length of 0 gives an empty string, and a negative length throws from the
                // StringBuilder constructor.
                result.Append(_random.Next(2) == 0 ? GenerateSmallLetter() : GenerateCapitalLetter());
            }
            return result.ToString();
        }

        public static char GenerateSmallLetter()
        {
            return SmallLetters[_random.Next(SmallLetters.Length)];
        }

        public static char GenerateCapitalLetter()
        {
            return CapitalLetters[_random.Next(CapitalLetters.Length)];
        }

        public static int GenerateInteger()
        {
            // A lower bound of 1 and an exclusive upper bound give values from 1 to int.MaxValue -
            // 1, never zero or negative.
            return _random.Next(1, int.MaxValue);
        }
    }
}
