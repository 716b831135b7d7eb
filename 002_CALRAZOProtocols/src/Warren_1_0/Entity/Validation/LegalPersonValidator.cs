/*
 * Validates a Debtor as a legal person. It requires TaxId, Name and a seat address, and limits
 * DebtorNumber to 50 characters. It rejects any Firstname, Surname, Pesel or residence address. A
 * mail address is optional, but when one is given it goes through the shared AddressValidator.
 * WaitingRoomCaseValidator applies this validator only when DebtorType is "LP".
 */
using FluentValidation;

using CALRAZO.Protocols.Validation;
using CALRAZO.Protocols.Protocols.Warren_1_0.Entity.Validation;

namespace CALRAZO.Protocols.Warren_1_0.Entity.Validation
{
    public class LegalPersonValidator : AbstractValidator<Debtor>
    {
        private const int MaximumDebtorNumberLength = 50;

        public LegalPersonValidator()
        {
            // Lengths 0 through 50 pass, so an empty debtor number is accepted, while 51
            // characters fail with InvalidLength.
            RuleFor(o => o.DebtorNumber)
                .Length(0, MaximumDebtorNumberLength)
                    .WithResKey("InvalidLength")
                    .WithPropertyName("DebtorNumber");

            RuleFor(o => o.TaxId)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .NotEmpty()
                    .WithResKey("NotEmpty")
                    .WithPropertyName("TaxId");

            RuleFor(o => o.Name)
                .NotEmpty()
                    .WithResKey("NotEmpty")
                    .WithPropertyName("Name");

            // Firstname, Surname and Pesel below must each be null or empty, and any value fails
            // with FieldIsNotAvailable.
            RuleFor(o => o.Firstname)
                .Must(name => string.IsNullOrEmpty(name))
                    .WithResKey("FieldIsNotAvailable")
                    .WithPropertyName("Firstname");

            RuleFor(o => o.Surname)
                .Must(name => string.IsNullOrEmpty(name))
                    .WithResKey("FieldIsNotAvailable")
                    .WithPropertyName("Surname");

            RuleFor(o => o.Pesel)
                .Must(pesel => string.IsNullOrEmpty(pesel))
                    .WithResKey("FieldIsNotAvailable")
                    .WithPropertyName("Pesel");

            // Fails only when both AddressForMail and SeatAddress are empty, and the error is
            // reported against AddressForMail.Line3.
            RuleFor(o => o.AddressForMail)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(IsAnyAddressProvided)
                .WithResKey("AtLeastOneAddressMustBeProvided")
                    .WithPropertyName("AddressForMail.Line3");

            // Field-level checks run only on a non-empty mail address, so leaving it out is
            // allowed.
            RuleFor(x => x.AddressForMail)
                .SetValidator(new AddressValidator<AddressForMail>())
                .When(x => !x.AddressForMail.IsEmpty())
                    .WithPropertyName("AddressForMail.Line3");

            RuleFor(x => x.ResidenceAddress)
                .Must(addressLine => addressLine == null || addressLine.IsEmpty())
                .WithResKey("ResidenceAddressIsNotAvailable")
					.WithPropertyName("ResidenceAddress.Line3");

            // StopOnFirstFailure keeps the nested AddressValidator from running on a missing or
            // empty seat address, which has already failed with SeatAddressRequired.
            RuleFor(x => x.SeatAddress)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(o => o != null && !o.IsEmpty())
                    .WithResKey("SeatAddressRequired")
                .SetValidator(new AddressValidator<SeatAddress>())
                    .WithPropertyName("SeatAddress.Line3");
        }

        /// <summary>
        /// Reads both addresses from the whole Debtor instead of from the property under
        /// validation, and returns false only when both are empty.
        /// </summary>
        private bool IsAnyAddressProvided(Debtor debtor, AddressForMail addressBase)
        {
            if(debtor.AddressForMail.IsEmpty() && debtor.SeatAddress.IsEmpty())
            {
                return false;
            }

            return true;
        }
    }
}
