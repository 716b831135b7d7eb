/*
 * Supplies random street prefix, street, building, flat, zip code and city strings for test
 * addresses. The prefix and numbers come from the class's static Random, the letter parts from
 * StringGenerator and the zip code from ZipCodeGenerator for PL.
 */
using System;
using System.Globalization;

namespace CALRAZO.Protocols.Generators.Common
{
    /// <summary>
    /// Builds the random parts of a Polish address.
    /// </summary>
    public static class AddressGenerator
    {
        private static Random _random = new Random();
        private static string[] _streetPrefixes = { "ul.", "al.", "pl.", "os." };

        public static string GenerateStreetPrefix()
        {
            return _streetPrefixes[_random.Next(_streetPrefixes.Length)];
        }

        public static string GenerateFullStreet()
        {
            // One capital letter followed by 15 mixed-case letters, 16 in all.
            return StringGenerator.GenerateCapitalLetter() + StringGenerator.Generate(15);
        }

        public static string GenerateBulding()
        {
            // Random.Next excludes its upper bound, so building numbers run from 1 to 299 and
            // flats below run from 1 to 99.
            return _random.Next(1, 300).ToString(CultureInfo.InvariantCulture);
        }

        public static string GenerateFlat()
        {
            return _random.Next(1, 100).ToString(CultureInfo.InvariantCulture);
        }

        public static string GenerateZipCode()
        {
            return ZipCodeGenerator.Generate("PL", false);
        }

        public static string GenerateCity()
        {
            return StringGenerator.GenerateCapitalLetter() + StringGenerator.Generate(12);
        }
    }
}
