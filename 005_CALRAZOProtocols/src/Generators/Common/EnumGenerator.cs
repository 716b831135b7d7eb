using System;
using System.Linq;

namespace CALRAZO.Protocols.Generators.Common
{
    /// <summary>
    /// Picks a random value of an enum.
    /// </summary>
    public static class EnumGenerator
    {
        private static Random _random = new Random();

        /// <summary>
        /// A random value of TEnum other than those in exclude.
        /// </summary>
        public static TEnum GenerateRandomValue<TEnum>(TEnum[] exclude) where TEnum : struct
        {
            TEnum[] values = Enum.GetValues(typeof(TEnum)).Cast<TEnum>().Except(exclude).ToArray();
            return values[_random.Next(values.Length)];
        }
    }
}
