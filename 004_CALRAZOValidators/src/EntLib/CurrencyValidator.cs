/*
 * Checks that a string is one of a fixed set of three-letter uppercase currency codes. The
 * constructor fills a private list once per instance. DoValidate then runs three checks in order:
 * length, character pattern, and membership in that list. The first check that fails logs one
 * result from the default template with the value inserted, then returns, so one call never adds
 * more than one result. A null or empty value fails the first check, and a lowercase code such as
 * "usd" fails the second.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Microsoft.Practices.EnterpriseLibrary.Validation;

namespace CALRAZO.Validators.EntLib
{
    public class CurrencyValidator : Validator<string>
    {
        #region fields
        /// <summary>
        /// Every accepted code has exactly this length. The first check in DoValidate rejects any
        /// other length before the regex runs.
        /// </summary>
        private const int CurrencyCodeLength = 3;
        /// <summary>
        /// Holds the accepted codes. The constructor fills it, and afterwards it is only read, by
        /// the case-sensitive lookup at the end of DoValidate. A code must be in this list to pass.
        /// </summary>
        private List<string> _symbols;
        #endregion
        #region constructor
        /// <summary>
        /// Passing a null template and tag makes the base fall back to DefaultMessageTemplate and
        /// use no tag. Each instance builds its own list, so editing the Add calls below changes
        /// what every new instance accepts.
        /// </summary>
        public CurrencyValidator()
            : base(null, null)
        {
            _symbols = new List<string>();
            _symbols.Add("AED");
            _symbols.Add("AFA");
            _symbols.Add("ALL");
            _symbols.Add("AMD");
            _symbols.Add("ANG");
            _symbols.Add("AOA");
            _symbols.Add("ARS");
            _symbols.Add("AUD");
            _symbols.Add("AWG");
            _symbols.Add("AZM");
            _symbols.Add("BAM");
            _symbols.Add("BBD");
            _symbols.Add("BDT");
            _symbols.Add("BGN");
            _symbols.Add("BHD");
            _symbols.Add("BIF");
            _symbols.Add("BMD");
            _symbols.Add("BND");
            _symbols.Add("BOB");
            _symbols.Add("BRL");
            _symbols.Add("BSD");
            _symbols.Add("BTN");
            _symbols.Add("BWP");
            _symbols.Add("BYR");
            _symbols.Add("BZD");
            _symbols.Add("CAD");
            _symbols.Add("CDF");
            _symbols.Add("CHF");
            _symbols.Add("CLP");
            _symbols.Add("CNY");
            _symbols.Add("COP");
            _symbols.Add("CRC");
            _symbols.Add("CSD");
            _symbols.Add("CUP");
            _symbols.Add("CVE");
            _symbols.Add("CYP");
            _symbols.Add("CZK");
            _symbols.Add("DJF");
            _symbols.Add("DKK");
            _symbols.Add("DOP");
            _symbols.Add("DZD");
            _symbols.Add("EEK");
            _symbols.Add("EGP");
            _symbols.Add("ERN");
            _symbols.Add("ETB");
            _symbols.Add("EUR");
            _symbols.Add("FJD");
            _symbols.Add("FKP");
            _symbols.Add("GBP");
            _symbols.Add("GEL");
            _symbols.Add("GGP");
            _symbols.Add("GHC");
            _symbols.Add("GIP");
            _symbols.Add("GMD");
            _symbols.Add("GNF");
            _symbols.Add("GTQ");
            _symbols.Add("GYD");
            _symbols.Add("HKD");
            _symbols.Add("HNL");
            _symbols.Add("HRK");
            _symbols.Add("HTG");
            _symbols.Add("HUF");
            _symbols.Add("IDR");
            _symbols.Add("ILS");
            _symbols.Add("IMP");
            _symbols.Add("INR");
            _symbols.Add("IQD");
            _symbols.Add("IRR");
            _symbols.Add("ISK");
            _symbols.Add("JEP");
            _symbols.Add("JMD");
            _symbols.Add("JOD");
            _symbols.Add("JPY");
            _symbols.Add("KES");
            _symbols.Add("KGS");
            _symbols.Add("KHR");
            _symbols.Add("KMF");
            _symbols.Add("KPW");
            _symbols.Add("KRW");
            _symbols.Add("KWD");
            _symbols.Add("KYD");
            _symbols.Add("KZT");
            _symbols.Add("LAK");
            _symbols.Add("LBP");
            _symbols.Add("LKR");
            _symbols.Add("LRD");
            _symbols.Add("LSL");
            _symbols.Add("LTL");
            _symbols.Add("LVL");
            _symbols.Add("LYD");
            _symbols.Add("MAD");
            _symbols.Add("MDL");
            _symbols.Add("MGA");
            _symbols.Add("MKD");
            _symbols.Add("MMK");
            _symbols.Add("MNT");
            _symbols.Add("MOP");
            _symbols.Add("MRO");
            _symbols.Add("MTL");
            _symbols.Add("MUR");
            _symbols.Add("MVR");
            _symbols.Add("MWK");
            _symbols.Add("MXN");
            _symbols.Add("MYR");
            _symbols.Add("MZM");
            _symbols.Add("NAD");
            _symbols.Add("NGN");
            _symbols.Add("NIO");
            _symbols.Add("NOK");
            _symbols.Add("NPR");
            _symbols.Add("NZD");
            _symbols.Add("OMR");
            _symbols.Add("PAB");
            _symbols.Add("PEN");
            _symbols.Add("PGK");
            _symbols.Add("PHP");
            _symbols.Add("PKR");
            _symbols.Add("PLN");
            _symbols.Add("PYG");
            _symbols.Add("QAR");
            _symbols.Add("ROL");
            _symbols.Add("RUR");
            _symbols.Add("RWF");
            _symbols.Add("SAR");
            _symbols.Add("SBD");
            _symbols.Add("SCR");
            _symbols.Add("SDD");
            _symbols.Add("SEK");
            _symbols.Add("SGD");
            _symbols.Add("SHP");
            _symbols.Add("SIT");
            _symbols.Add("SKK");
            _symbols.Add("SLL");
            _symbols.Add("SOS");
            _symbols.Add("SPL");
            _symbols.Add("SRD");
            _symbols.Add("STD");
            _symbols.Add("SVC");
            _symbols.Add("SYP");
            _symbols.Add("SZL");
            _symbols.Add("THB");
            _symbols.Add("TJS");
            _symbols.Add("TMM");
            _symbols.Add("TND");
            _symbols.Add("TOP");
            _symbols.Add("TRL");
            _symbols.Add("TTD");
            _symbols.Add("TVD");
            _symbols.Add("TWD");
            _symbols.Add("TZS");
            _symbols.Add("UAH");
            _symbols.Add("UGX");
            _symbols.Add("USD");
            _symbols.Add("UYU");
            _symbols.Add("UZS");
            _symbols.Add("VEB");
            _symbols.Add("VND");
            _symbols.Add("VUV");
            _symbols.Add("WST");
            _symbols.Add("XAF");
            _symbols.Add("XAG");
            _symbols.Add("XAU");
            _symbols.Add("XCD");
            _symbols.Add("XDR");
            _symbols.Add("XOF");
            _symbols.Add("XPD");
            _symbols.Add("XPF");
            _symbols.Add("XPT");
            _symbols.Add("YER");
            _symbols.Add("ZAR");
            _symbols.Add("ZMK");
            _symbols.Add("ZWD");
        }
        #endregion

        protected override string DefaultMessageTemplate
        {
            get { return "The currency symbol <{0}> is incorrect"; }
        }

        /// <summary>
        /// The checks form a chain in which each later check relies on the earlier ones having
        /// passed. That is why each failure returns immediately instead of going on to the next
        /// test.
        /// </summary>
        protected override void DoValidate(string objectToValidate, object currentTarget, string key, ValidationResults validationResults)
        {
            // This guard comes first so the later checks can assume a non-null string of exactly
            // three characters. "EURO" (four characters), "" and null are all rejected here.
            if (string.IsNullOrEmpty(objectToValidate) || objectToValidate.Length != CurrencyCodeLength)
            {
                string message = string.Format(MessageTemplate, objectToValidate);

                LogValidationResult(validationResults, message, currentTarget, key);
                return;
            }

            // The pattern is not anchored, but the length is already known to be three, so a match
            // means all three characters are A to Z. "Us1" fails here.
            Regex regex = new Regex("[A-Z]{3}");
            if (!regex.Match(objectToValidate).Success)
            {
                string message = string.Format(MessageTemplate, objectToValidate);

                LogValidationResult(validationResults, message, currentTarget, key);
                return;
            }

            // List<string>.Contains uses default string equality, which is ordinal and
            // case-sensitive, and scans the list entry by entry. "ABC" passes the pattern but
            // fails here because it is not in the list.
            if (!_symbols.Contains(objectToValidate))
            {
                string message = string.Format(MessageTemplate, objectToValidate);

                LogValidationResult(validationResults, message, currentTarget, key);
            }
        }
    }
}
