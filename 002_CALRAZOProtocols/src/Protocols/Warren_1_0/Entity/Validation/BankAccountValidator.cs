/*
 * Validates a bank account: the number must be present and pass the Polish account number check,
 * and the owner name is required. The notification address must be present, non-empty and valid
 * under AddressValidator.
 */
using FluentValidation;
using CALRAZO.Protocols.Validation;
using CALRAZO.Protocols.Warren_1_0.Entity;
using CALRAZO.Validators;

namespace CALRAZO.Protocols.Protocols.Warren_1_0.Entity.Validation
{
    public class BankAccountValidator : AbstractValidator<BankAccount>
    {
        public BankAccountValidator()
        {
            RuleFor(o => o.Number).Cascade(CascadeMode.StopOnFirstFailure).NotEmpty()
                .WithResKey("NotEmpty").Must(x => CALRAZO.Validators.BankAccountValidator.ValidatePolishBankAccountNumber(x))
                .WithResKey("InvalidFormat").WithPropertyName("Number");

            RuleFor(o => o.OwnerName).NotEmpty().WithResKey("NotEmpty").WithPropertyName("OwnerName");

            // Under StopOnFirstFailure, a null or empty address fails Must and never reaches the
            // nested validator. Failures are reported under "NotificationAddress.Line1".
            RuleFor(x => x.NotificationAddress).Cascade(CascadeMode.StopOnFirstFailure)
                .Must(o => o != null && !o.IsEmpty()).WithResKey("NotificationAddressRequired")
                .SetValidator(new AddressValidator<NotificationAddress>()).WithPropertyName("NotificationAddress.Line1");
        }
    }
}
