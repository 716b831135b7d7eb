/*
 * Validates the address lines and country code of any AddressBase type with FluentValidation,
 * reporting failures through resource keys. A static constructor loads the known country codes
 * once, in upper case, from the keys of the CountryCodes resource set. Each rule runs its checks
 * in StopOnFirstFailure order, so a property reports at most one message. Later lines force
 * earlier ones to be filled, and Line1 also carries a postal-code check over the whole address.
 */
using FluentValidation;
using System;
using System.Linq;
using CALRAZO.Protocols.Validation;
using System.Collections.Generic;
using System.Globalization;
using CALRAZO.Protocols.Resources;

namespace CALRAZO.Protocols.Neal_1_0.Entity.Validation
{
	public class AddressValidator<T> : AbstractValidator<T> where T : AddressBase
	{
		private const int MaximumAddressLineLength = 128;
		/// <summary>
		/// Filled by the static constructor; lookups upper-case their input, so codes match
		/// regardless of case.
		/// </summary>
		private static readonly HashSet<string> _countryCodes;

		static AddressValidator()
		{
			// Reads the resource set for the invariant culture; the resource keys, not their
			// values, become the country codes.
			var set = CountryCodes.ResourceManager.GetResourceSet(CultureInfo.InvariantCulture, true, true);
			_countryCodes = new HashSet<string>();

			var dict = set.GetEnumerator();
			while(dict.MoveNext())
				_countryCodes.Add(dict.Key.ToString().ToUpperInvariant());
		}


		public AddressValidator()
		{
			//Line1
			RuleFor(o => o.Line1)
				.Cascade(CascadeMode.StopOnFirstFailure)
				.Length(1, MaximumAddressLineLength)
				.When(p => !String.IsNullOrEmpty(p.Line1))
				.WithResKey("InvalidLength")
				.NotEmpty()
				.When(p => !String.IsNullOrEmpty(p.Line2) || !String.IsNullOrEmpty(p.Line3) || !String.IsNullOrEmpty(p.Line4), ApplyConditionTo.CurrentValidator)
				.WithResKey("NotEmpty")
				.Must(ContainsZipCode)
				.When(a => IsValidCountryCode(a.CountryCode), ApplyConditionTo.CurrentValidator)
				.WithResKey("InvalidZipCode");

			//Line2
			RuleFor(o => o.Line2)
				.Cascade(CascadeMode.StopOnFirstFailure)
				.NotEmpty()
				.When(a => a.ToLines().Count(l => !String.IsNullOrEmpty(l)) < 2)
				.WithResKey("AtLeastTwoLinesMustBeProvided")
				.NotEmpty()
				.When(p => !String.IsNullOrEmpty(p.Line3) || !String.IsNullOrEmpty(p.Line4), ApplyConditionTo.CurrentValidator)
				.WithResKey("NotEmpty")
				.Length(1, MaximumAddressLineLength)
				.When(p => !String.IsNullOrEmpty(p.Line2), ApplyConditionTo.CurrentValidator)
				.WithResKey("InvalidLength");

			//Line3
			RuleFor(o => o.Line3)
				.Cascade(CascadeMode.StopOnFirstFailure)
				.NotEmpty()
				.When(p => !String.IsNullOrEmpty(p.Line4))
				.WithResKey("NotEmpty")
				.Length(1, MaximumAddressLineLength)
				.When(p => !String.IsNullOrEmpty(p.Line3), ApplyConditionTo.CurrentValidator)
				.WithResKey("InvalidLength");

			//Line4
			RuleFor(o => o.Line4)
				.Length(1, MaximumAddressLineLength)
				.When(p => !String.IsNullOrEmpty(p.Line4))
				.WithResKey("InvalidLength");

			//CountryCode
			RuleFor(o => o.CountryCode)
				.Must(IsValidCountryCode)
				.When(o => !String.IsNullOrEmpty(o.CountryCode))
				.WithResKey("InvalidCountryCode");
		}

		private bool IsValidCountryCode(string countryCode)
		{
			// Empty codes count as valid so that optional country codes pass and the postal-code
			// check still runs.
			if(String.IsNullOrEmpty(countryCode))
				return true;

			return _countryCodes.Contains(countryCode.ToUpperInvariant());
		}

		private bool ContainsZipCode(AddressBase address, string line1)
		{
			// Searches every line from ToLines, not only Line1, and uses "PL" as the country code
			// when none is given.
			return ZipCodeUtils.MatchZipCodeInAddress(address.ToLines(), String.IsNullOrEmpty(address.CountryCode) ? "PL" : address.CountryCode);
		}
	}
}
