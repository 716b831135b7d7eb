using System;
using System.Linq;

namespace CALRAZO.Protocols.Generators.Common
{
    /// <summary>
    /// Builds random PESEL numbers with a real birth date and the checksum that
    /// CALRAZO.Validators.PeselValidator checks.
    /// </summary>
    public static class PESELGenerator
    {
        private static Random _random = new Random();
        private static readonly int[] Weights = { 1, 3, 7, 9, 1, 3, 7, 9, 1, 3 };

        public static string Generate()
        {
            var birthDate = new DateTime(1920, 1, 1).AddDays(_random.Next(365 * 100));
            // The month carries the century: +20 for the 2000s.
            int month = birthDate.Month + (birthDate.Year >= 2000 ? 20 : 0);
            string pesel = $"{birthDate.Year % 100:00}{month:00}{birthDate.Day:00}{_random.Next(10000):0000}";
            int sum = Weights.Select((w, i) => w * (pesel[i] - '0')).Sum();
            return pesel + (10 - sum % 10) % 10;
        }
    }
}
