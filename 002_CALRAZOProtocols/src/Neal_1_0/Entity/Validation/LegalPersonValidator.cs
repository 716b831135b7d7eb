/*
 * Validates a Debtor as a legal person: the name (1 to 256 characters) and the identity number (1
 * to 32) are required, and the identity number type may have up to 64 characters. Unlike the
 * consumer and entrepreneur validators, it always passes the seat address to AddressValidator,
 * even when that address is empty.
 */
using FluentValidation;
using CALRAZO.Protocols.Validation;

namespace CALRAZO.Protocols.Neal_1_0.Entity.Validation
{
	public class LegalPersonValidator : AbstractValidator<Debtor>
	{
		public LegalPersonValidator()
		{
			RuleFor(o => o.Name)
				.Cascade(CascadeMode.StopOnFirstFailure)
					.NotEmpty()
					.WithResKey("NotEmpty")
					.Length(1, 256)
				.WithResKey("InvalidLength");

			//IdentityNumberType
			RuleFor(o => o.IdentityNumberType)
				.Cascade(CascadeMode.StopOnFirstFailure)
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

			//SeatAddress
			RuleFor(o => o.SeatAddress).SetValidator(new AddressValidator<SeatAddress>());
		}
	}
}
