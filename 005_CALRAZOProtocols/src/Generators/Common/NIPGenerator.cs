using System;
using System.Linq;

namespace CALRAZO.Protocols.Generators.Common
{
    /// <summary>
    /// Builds random Polish NIP numbers (ten digits, no prefix) with the checksum that
    /// CALRAZO.Validators.TaxIdValidator checks, and no zero as the first or third digit.
    /// </summary>
    public static class NIPGenerator
    {
        private static Random _random = new Random();
        private static readonly int[] Weights = { 6, 5, 7, 2, 3, 4, 5, 6, 7 };

        public static string Generate()
        {
            while (true)
            {
                int[] digits = Enumerable.Range(0, 9).Select(i => i == 0 || i == 2 ? _random.Next(1, 10) : _random.Next(10)).ToArray();
                int control = Weights.Select((w, i) => w * digits[i]).Sum() % 11;
                // A control of 10 has no digit, and a NIP of one repeated digit is refused.
                if (control < 10 && digits.Any(d => d != control))
                {
                    return string.Concat(digits) + control;
                }
            }
        }
    }
}
