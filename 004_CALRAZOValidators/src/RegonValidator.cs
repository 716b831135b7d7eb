/*
 * Rejects null, empty, wrong-length or non-digit input, and with checkSum set compares the last
 * digit with a weighted sum of the digits before it.
 */
using System.Linq;

namespace CALRAZO.Validators
{
    /// <summary>
    /// Checks a REGON: nine or fourteen digits and, when asked, the checksum of its length.
    /// </summary>
    public static class RegonValidator
    {
        private static readonly int[] Weights9 = { 8, 9, 2, 3, 4, 5, 6, 7 };
        private static readonly int[] Weights14 = { 2, 4, 8, 5, 0, 9, 7, 3, 6, 1, 2, 4, 8 };

        public static bool ValidateRegon(string regon, bool checkSum)
        {
            if (string.IsNullOrEmpty(regon) || (regon.Length != 9 && regon.Length != 14) || !regon.All(char.IsDigit))
            {
                return false;
            }
            if (!checkSum)
            {
                return true;
            }

            int[] weights = regon.Length == 9 ? Weights9 : Weights14;
            // Select pairs each weight with the digit at the same place, so only the digits before
            // the last one count, and % 10 turns a remainder of 10 into 0; e.g. 123456785 sums to
            // 192, 192 % 11 = 5, which matches its last digit.
            int control = weights.Select((w, i) => w * (regon[i] - '0')).Sum() % 11 % 10;
            return control == regon[regon.Length - 1] - '0';
        }
    }
}
