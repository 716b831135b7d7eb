using System.Linq;
using System.Numerics;

namespace CALRAZO.Validators
{
    public static class BankAccountValidator
    {
        /// <summary>
        /// A Polish account number (NRB): 26 digits, optionally after "PL", spaces and dashes
        /// allowed, whose IBAN check digits hold (mod 97 gives 1).
        /// </summary>
        public static bool ValidatePolishBankAccountNumber(string accountNumber)
        {
            if (accountNumber == null)
            {
                return false;
            }

            string number = accountNumber.Replace(" ", string.Empty).Replace("-", string.Empty).ToUpper();
            if (number.StartsWith("PL"))
            {
                number = number.Substring(2);
            }
            if (number.Length != 26 || !number.All(char.IsDigit))
            {
                return false;
            }

            // "PL" is 25 21 in IBAN letter numbering; the check digits move behind it.
            return BigInteger.Parse(number.Substring(2) + "2521" + number.Substring(0, 2)) % 97 == 1;
        }
    }
}
