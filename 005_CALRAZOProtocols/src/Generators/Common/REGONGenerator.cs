using System;
using System.Linq;

namespace CALRAZO.Protocols.Generators.Common
{
    /// <summary>
    /// Builds random nine-digit REGON numbers with the control digit that
    /// CALRAZO.Validators.RegonValidator takes.
    /// </summary>
    public static class REGONGenerator
    {
        private static Random _random = new Random();

        public static string Generate()
        {
            string digits = string.Concat(Enumerable.Range(0, 8).Select(i => _random.Next(10)));
            return Enumerable.Range(0, 10).Select(control => digits + control).First(r => CALRAZO.Validators.RegonValidator.ValidateRegon(r, true));
        }
    }
}
