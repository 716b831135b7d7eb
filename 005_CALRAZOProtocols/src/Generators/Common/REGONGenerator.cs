using System;
using System.Linq;

namespace CALRAZO.Protocols.Generators.Common
{
    /// <summary>
    /// Builds random nine-digit REGON numbers with the checksum that
    /// CALRAZO.Validators.RegonValidator checks.
    /// </summary>
    public static class REGONGenerator
    {
        private static Random _random = new Random();
        private static readonly int[] Weights = { 8, 9, 2, 3, 4, 5, 6, 7 };

        public static string Generate()
        {
            int[] digits = Enumerable.Range(0, 8).Select(i => _random.Next(10)).ToArray();
            int control = Weights.Select((w, i) => w * digits[i]).Sum() % 11 % 10;
            return string.Concat(digits) + control;
        }
    }
}
