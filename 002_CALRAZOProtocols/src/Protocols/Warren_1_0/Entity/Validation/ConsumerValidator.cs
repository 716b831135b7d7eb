/*
 * Checks a Debtor with FluentValidation rules. Name and SeatAddress must be left empty, and first
 * name and surname are required. Either TaxId or Pesel must be present, and so must at least one
 * address. A non-empty mailing or residence address is also checked field by field by the generic
 * AddressValidator, and a residence address is required in every case.
 */
using FluentValidation;
using CALRAZO.Protocols.Validation;
using CALRAZO.Protocols.Warren_1_0.Entity;

namespace CALRAZO.Protocols.Protocols.Warren_1_0.Entity.Validation
{
    public class ConsumerValidator : AbstractValidator<Debtor>
    {
        private const int MaximumDebtorNumberLength = 50;

        public ConsumerValidator()
        {
            RuleFor(o => o.Name)
                .Must(string.IsNullOrEmpty).WithResKey("FieldIsNotAvailable")
                .WithPropertyName(nameof(Debtor.Name));

            // DebtorNumber may be at most 50 characters. The minimum is 0, so an empty value
            // passes, while a 51-character value fails with InvalidLength.
            RuleFor(o => o.DebtorNumber)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Length(0, MaximumDebtorNumberLength).WithResKey("InvalidLength")
                .WithPropertyName(nameof(Debtor.DebtorNumber));

            RuleFor(o => o.Firstname)
                .NotEmpty().WithResKey("NotEmpty")
                .WithPropertyName(nameof(Debtor.Firstname));

            RuleFor(o => o.Surname)
                .NotEmpty().WithResKey("NotEmpty")
                .WithPropertyName(nameof(Debtor.Surname));

            // Passes only when the seat address is absent or IsEmpty reports nothing filled in.
            // The failure is reported at the SeatAddress.Line3 path.
            RuleFor(o => o.SeatAddress)
                .Must(address => address == null || address.IsEmpty())
                .WithResKey("SeatAddressIsNotAvailable")
                .WithPropertyName("SeatAddress.Line3");

            RuleFor(o => o.TaxId)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(IsTaxIdOrPeselProvided).WithResKey("TaxIdOrPeselMustBeProvided")
                .WithPropertyName(nameof(Debtor.TaxId));

            // This cross-field rule fails only when both the mailing and the residence address are
            // empty.
            RuleFor(o => o.AddressForMail)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(IsAnyAddressProvided).WithResKey("AtLeastOneAddressMustBeProvided")
                .WithPropertyName("AddressForMail.Line3");

            // The per-field address rules run only for a non-empty address, so an empty one is
            // judged only by the rules above and below.
            RuleFor(o => o.AddressForMail)
                .SetValidator(new AddressValidator<AddressForMail>())
                .When(d => !d.AddressForMail.IsEmpty())
                .WithPropertyName("AddressForMail.Line3");

            RuleFor(o => o.ResidenceAddress)
                .SetValidator(new AddressValidator<ResidenceAddress>())
                .When(d => !d.ResidenceAddress.IsEmpty())
                .WithPropertyName("ResidenceAddress.Line3");

            RuleFor(x => x.ResidenceAddress).Must(a => a != null && !a.IsEmpty())
                .WithResKey("ResidenceAddressRequired")
                .WithPropertyName("ResidenceAddress.Line3");
        }

        /// <summary>
        /// Ignores the value it is passed and reads both addresses from the debtor itself.
        /// </summary>
        private bool IsAnyAddressProvided(Debtor debtor, AddressForMail addressBase)
        {
            if (debtor.AddressForMail.IsEmpty() && debtor.ResidenceAddress.IsEmpty())
                return false;

            return true;
        }

        /// <summary>
        /// Returns true when either number holds text. For example, a null TaxId with a filled
        /// Pesel passes, but both null or empty fails.
        /// </summary>
        private bool IsTaxIdOrPeselProvided(Debtor debtor, string number)
        {
            if (string.IsNullOrEmpty(debtor.TaxId) && string.IsNullOrEmpty(debtor.Pesel))
                return false;

            return true;
        }
    }
}
