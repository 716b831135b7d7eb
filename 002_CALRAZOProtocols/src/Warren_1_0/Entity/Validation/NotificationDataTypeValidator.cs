/*
 * Validates a case's notification contact data. First name, surname, mail address and phone number
 * are required, and the copy mail address is optional. Email fields are matched against
 * CalrazoEmailValidator.EmailPattern, and the bank account is handed to BankAccountValidator.
 */
using System;
using FluentValidation;

using CALRAZO.Protocols.Validation;
using CALRAZO.Protocols.Protocols.Warren_1_0.Entity.Validation;
using CALRAZO.Validators;

namespace CALRAZO.Protocols.Warren_1_0.Entity.Validation
{
    public class NotificationDataTypeValidator : AbstractValidator<NotificationData>
    {
        public NotificationDataTypeValidator()
        {
            RuleFor(o => o.Firstname)
                .NotEmpty()
                .WithResKey("NotEmpty")
                .WithPropertyName("Firstname");

            RuleFor(o => o.Surname)
                .NotEmpty()
                .WithResKey("NotEmpty")
                .WithPropertyName("Surname");

            // StopOnFirstFailure means an empty address reports only NotEmpty, and the pattern is
            // tried only on a non-empty value.
            RuleFor(o => o.MailAdress)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .NotEmpty()
                .WithResKey("NotEmpty")
                .Matches(CalrazoEmailValidator.EmailPattern)
                .WithResKey("InvalidFormat")
				.WithPropertyName("MailAdress");

            // Follows the same order as the mail address, so PhoneNumberValidator.IsValid only
            // ever sees non-empty values.
            RuleFor(o => o.PhoneNumber)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .NotEmpty()
                .WithResKey("NotEmpty")
                .Must(x => PhoneNumberValidator.IsValid(x))
                .WithResKey("InvalidFormat")
					.WithPropertyName("PhoneNumber");

            // The copy address may be left empty, and the pattern applies only when a value is
            // given.
            RuleFor(o => o.MailForCopies)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Matches(CalrazoEmailValidator.EmailPattern)
                    .When(x => !String.IsNullOrEmpty(x.MailForCopies))
                .WithResKey("InvalidFormat")
                    .WithPropertyName("MailForCopies");

            RuleFor(x => x.BankAccount)
                .SetValidator(new Protocols.Warren_1_0.Entity.Validation.BankAccountValidator())
                .WithPropertyName("BankAccount");
        }
    }
}
