/*
 * Validates a Debtor as a private person: first name and surname are required with length limits,
 * and an optional second name and identity number type have maximum lengths. Home and mail
 * addresses are passed to AddressValidator only when not empty. The identity number must be 11
 * characters long when its type is blank or "PESEL", and otherwise 1 to 32 characters.
 */
using FluentValidation;
using CALRAZO.Protocols.Kip_1_0.Validation;
using CALRAZO.Protocols.Helpers;

namespace CALRAZO.Protocols.Neal_1_0.Entity.Validation
{
	public class ConsumerValidator : AbstractValidator<Debtor>
	{
		public ConsumerValidator()
		{
			//FirstName
			RuleFor(o => o.FirstName)
				.Cascade(CascadeMode.StopOnFirstFailure)
					.NotEmpty()
					.WithResKey("NotEmpty")
					.Length(1, 32)
				.WithResKey("InvalidLength");

			//SecondName
			RuleFor(o => o.SecondName)
					.Length(0, 32)
				.When(p => p.SecondName != null)
				.WithResKey("InvalidLength");

			//Address
			RuleFor(o => o.Address)
				.SetValidator(new AddressValidator<Address>())
				.When(d => !d.Address.IsEmpty())
				.WithPropertyName($"{nameof(Debtor)}");

			//MailAddress
			RuleFor(o => o.MailAddress)
				.SetValidator(new AddressValidator<MailAddress>())
				.When(d => !d.MailAddress.IsEmpty());

			//Surname
			RuleFor(o => o.Surname)
				.Cascade(CascadeMode.StopOnFirstFailure)
					.NotEmpty()
					.WithResKey("NotEmpty")
					.Length(1, 64)
				.WithResKey("InvalidLength");

			//ConsumerIdentityNumberType
			RuleFor(o => o.ConsumerIdentityNumberType)
					.Length(0, 64)
				.When(p => p.ConsumerIdentityNumberType != null)
				.WithResKey("InvalidLength");

			//ConsumerIdentityNumber
			RuleFor(o => o.ConsumerIdentityNumber)
				.Cascade(CascadeMode.StopOnFirstFailure)
					.NotEmpty()
					.WithResKey("NotEmpty")
					.Length(11)
					.When(x => x.ConsumerIdentityNumberType.TrimmedOrNull() == null || x.ConsumerIdentityNumberType.TrimmedOrNull().ToUpper() == "PESEL", ApplyConditionTo.CurrentValidator)
					.WithResKey("PeselLengthMustBeValid")
					.Length(1, 32)
				.WithResKey("InvalidLength");
		}
	}
}
