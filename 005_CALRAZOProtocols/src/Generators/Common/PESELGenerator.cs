using System;
using System.Linq;

namespace CALRAZO.Protocols.Generators.Common
{
    /// <summary>
    /// Builds random PESEL numbers with a real birth date and the control digit that
    /// CALRAZO.Validators.PeselValidator takes.
    /// </summary>
    public static class PESELGenerator
    {
        private static Random _random = new Random();

        public static string Generate()
        {
            var birthDate = new DateTime(1920, 1, 1).AddDays(_random.Next(365 * 100));
            // The month carries the century: +20 for the 2000s.
            int month = birthDate.Month + (birthDate.Year >= 2000 ? 20 : 0);
            string pesel = $"{birthDate.Year % 100:00}{month:00}{birthDate.Day:00}{_random.Next(10000):0000}";
            return Enumerable.Range(0, 10).Select(control => pesel + control).First(p => CALRAZO.Validators.PeselValidator.GetValidationErrorResourceKey(p, true) == null);
        }
    }
}
