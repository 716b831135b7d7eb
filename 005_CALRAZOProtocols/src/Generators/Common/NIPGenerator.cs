using System;
using System.Linq;

namespace CALRAZO.Protocols.Generators.Common
{
    /// <summary>
    /// Builds random Polish NIP numbers (ten digits, no prefix) that CALRAZO.Validators'
    /// TaxIdValidator accepts with its checksum and additional validation: the control digit is
    /// the one it takes, and no zero stands first or third.
    /// </summary>
    public static class NIPGenerator
    {
        private static Random _random = new Random();
        private static readonly CALRAZO.Validators.TaxIdValidator Validator = new CALRAZO.Validators.TaxIdValidator
        {
            CountryCode = CALRAZO.Entity.CountryCode.PL,
            CheckSum = true,
            AdditionalValidation = true
        };

        public static string Generate()
        {
            while (true)
            {
                string digits = string.Concat(Enumerable.Range(0, 9).Select(i => i == 0 || i == 2 ? _random.Next(1, 10) : _random.Next(10)));
                // Nine digits whose checksum is 10 take no control digit; they are drawn again.
                string nip = Enumerable.Range(0, 10).Select(control => digits + control).FirstOrDefault(n => Validator.GetValidateErrorTagForTaxID(n) == null);
                if (nip != null)
                {
                    return nip;
                }
            }
        }
    }
}
