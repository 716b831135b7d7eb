/*
 * Lets a zip code check be declared as an attribute on parameters, properties and fields. Each use
 * creates an EntLib.ZipCodeValidator for its chosen country, PL by default. AllowMultiple permits
 * applying it more than once to the same member. The targetType argument is ignored.
 */
using System;
using CALRAZO.Entity;
using CALRAZO.Validators.EntLib;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;

namespace CALRAZO.Validators
{
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = true, Inherited = false)]
    public sealed class ZipCodeValidatorAttribute : ValueValidatorAttribute
    {
        private CountryCode _countryCode;

        public ZipCodeValidatorAttribute(CountryCode countryCode)
        {
            _countryCode = countryCode;
        }

        public ZipCodeValidatorAttribute() : this(CountryCode.PL)
        {
        }

        protected override Validator DoCreateValidator(Type targetType)
        {
            return new EntLib.ZipCodeValidator(_countryCode);
        }
    }
}
