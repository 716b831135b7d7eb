/*
 * Requires city, country and street to be non-empty and at most 128 characters, and the zip code
 * to be two digits, a hyphen and three digits. Each failure is tagged with a resource key.
 */
using FluentValidation;
using CALRAZO.Protocols.Dorvitec_1_0.Entity;
using CALRAZO.Protocols.Validation;

namespace CALRAZO.Protocols.Dorvitec_1_0.Validation
{
	public class AddressValidator : AbstractValidator<Address>
	{
		public AddressValidator()
		{
				RuleFor(p => p.City)
						.NotEmpty().WithResKey("NotEmpty")
						.Length(0, 128).WithResKey("InvalidLength");

				RuleFor(p => p.Country)
						.NotEmpty().WithResKey("NotEmpty")
						.Length(0, 128).WithResKey("InvalidLength");

				RuleFor(p => p.Street)
						.NotEmpty().WithResKey("NotEmpty")
						.Length(0, 128).WithResKey("InvalidLength");

				// For example, 12-345 passes, while 12345 and 1-2345 fail.
				RuleFor(p => p.ZipCode)
						.NotEmpty().WithResKey("NotEmpty")
						.Matches(@"^\d{2}-\d{3}$").WithResKey("InvalidFormat");
		}
	}
}
