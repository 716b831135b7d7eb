/*
 * Checks postal codes for one country, with PL as the default. ValidateZipCode treats null as
 * empty and rejects anything longer than 13 characters. It also rejects everything while the
 * country is CountryCode.ALL, and otherwise leaves the decision to ZipCodeUtils.MatchZipCode. The
 * obsolete Validate forwards to the EntLib validator of the same name.
 */
using System;
using CALRAZO.Entity;
using Microsoft.Practices.EnterpriseLibrary.Validation;

namespace CALRAZO.Validators
{
    public class ZipCodeValidator
    {
        private const int ZipCodeMaxLength = 13;

        private CountryCode _countryCode;

        public ZipCodeValidator(CountryCode countryCode)
        {
            CountryCode = countryCode;
        }

        public ZipCodeValidator()
            : this(CountryCode.PL)
        {
        }

        public CountryCode CountryCode
        {
            get { return _countryCode; }
            set { _countryCode = value; }
        }

        public bool ValidateZipCode(string zipCode)
        {
            if (zipCode == null)
            {
                zipCode = String.Empty;
            }

            if (zipCode.Length > ZipCodeMaxLength)
            {
                return false;
            }

            // While CountryCode is ALL, every input is rejected here, including ones that would
            // match some real country.
            if (_countryCode == CountryCode.ALL)
            {
                return false;
            }

            return ZipCodeUtils.MatchZipCode(zipCode, _countryCode);    
        }

        [Obsolete("This method is for backwards compatibility with EntLib validators only. Use ValidateZipCode instead.")]
        public ValidationResults Validate(string zipCode)
        {
            // A new EntLib validator is built on each call from the current country, so changing
            // CountryCode applies here too.
            return new EntLib.ZipCodeValidator(_countryCode).Validate(zipCode);
        }
    }
}
