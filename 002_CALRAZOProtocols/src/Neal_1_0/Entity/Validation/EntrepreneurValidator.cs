/*
 * Validates a Debtor as an entrepreneur: the name (1 to 256 characters) and the identity number (1
 * to 32) are required, and the identity number type may have up to 64 characters. At least one of
 * the three addresses must have both Line1 and Line2 filled. Each address that is not empty is
 * also checked in full by AddressValidator.
 */
using FluentValidation;
using CALRAZO.Protocols.Validation;

namespace CALRAZO.Protocols.Neal_1_0.Entity.Validation
{
	public class EntrepreneurValidator : AbstractValidator<Debtor>
	{
		public EntrepreneurValidator()
		{
			//Name
			RuleFor(o => o.Name)
				.Cascade(CascadeMode.StopOnFirstFailure)
				.NotEmpty()
				.WithResKey("NotEmpty")
				.Length(1, 256)
				.WithResKey("InvalidLength");

			//IdentityNumberType
			RuleFor(o => o.IdentityNumberType)
					.Length(0, 64)
				.When(p => p.IdentityNumberType != null)
				.WithResKey("InvalidLength");

			//IdentityNumber
			RuleFor(o => o.IdentityNumber)
				.Cascade(CascadeMode.StopOnFirstFailure)
					.NotEmpty()
					.WithResKey("NotEmpty")
					.Length(1, 32)
				.WithResKey("InvalidLength");

			//Address
			RuleFor(o => o.Address)
				.Cascade(CascadeMode.StopOnFirstFailure)
				.Must(IsAnyAddressProvided)
				.WithResKey("AtLeastOneAddressMustBeProvided")
				.WithPropertyName("Address.Line1");

			// This second Address rule is separate from the presence check, so both results can
			// appear together.
			RuleFor(o => o.Address)
				.SetValidator(new AddressValidator<Address>())
				.When(d => !d.Address.IsEmpty())
				.WithPropertyName($"{nameof(Debtor)}");

			//MailAddress
			RuleFor(o => o.MailAddress)
				.SetValidator(new AddressValidator<MailAddress>())
				.When(d => !d.MailAddress.IsEmpty());

			//SeatAddress
			RuleFor(o => o.SeatAddress)
				.SetValidator(new AddressValidator<SeatAddress>())
				.When(d => !d.SeatAddress.IsEmpty());
		}

		/// <summary>
		/// The error is reported under "Address.Line1" even when the missing data belongs to the
		/// mail or seat address.
		/// </summary>
		private bool IsAnyAddressProvided(Debtor debtor, Address address)
		{
			if(IsAddressProvided(debtor.Address) || IsAddressProvided(debtor.MailAddress) || IsAddressProvided(debtor.SeatAddress))
				return true;

			return false;
		}

		private bool IsAddressProvided(AddressBase address)
		{
			// An address with only Line1 filled, or only Line2, does not count as provided.
			return !string.IsNullOrEmpty(address.Line1) && !string.IsNullOrEmpty(address.Line2);
		}
	}
}
