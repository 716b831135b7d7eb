/*
 * Attribute that records a country code and two switches for tax identifier checks. Each time the
 * validation framework creates validators for a member, it hands these values to a new
 * EntLib.TaxIdValidator.
 */
using System;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using CALRAZO.Entity;

namespace CALRAZO.Validators
{
    /// <summary>
    /// AllowMultiple lets one member carry several of these attributes. Inherited is false, so
    /// overriding members in derived classes do not pick it up.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Parameter | AttributeTargets.Property, AllowMultiple = true, Inherited = false)]
    public sealed class TaxIdValidatorAttribute : ValueValidatorAttribute
    {
        private CountryCode _countryCode;
        private bool _checksum;
        private bool _additionalValidation;

        public TaxIdValidatorAttribute(CountryCode countryCode, bool checkSum, bool additionalValidation)
        {
            _countryCode = countryCode;
            _checksum = checkSum;
            _additionalValidation = additionalValidation;
        }

        public TaxIdValidatorAttribute(CountryCode countryCode, bool checkSum)
            : this(countryCode, checkSum, false)
        {
        }

        /// <summary>
        /// The parameterless form uses CountryCode.INT with both checksum and additional validation
        /// turned off.
        /// </summary>
        public TaxIdValidatorAttribute():this(CountryCode.INT, false)
        {
        }

        protected override Validator DoCreateValidator(Type targetType)
        {
            return new EntLib.TaxIdValidator(_countryCode, _checksum, _additionalValidation);
        }
    }
}
