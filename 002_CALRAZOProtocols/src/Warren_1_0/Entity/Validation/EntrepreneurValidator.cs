/*
 * Validates a Debtor as an entrepreneur. It requires the identity fields, caps the debtor number's
 * length, forbids Pesel and applies address rules. Each failure carries a resource key and a
 * property name, and address failures are reported against the Line3 path. At least one of the
 * three addresses must be present, and a seat or residence address is required.
 */
using FluentValidation;
using CALRAZO.Validators;
using CALRAZO.Protocols.Helpers;
using CALRAZO.Protocols.Protocols.Warren_1_0.Entity;
using CALRAZO.Protocols.Protocols.Warren_1_0.Entity.Validation;
using CALRAZO.Protocols.Validation;
using System.Linq.Expressions;
using FluentValidation.Resources;

namespace CALRAZO.Protocols.Warren_1_0.Entity.Validation
{
  public class EntrepreneurValidator : AbstractValidator<Debtor>
  {
    private const int MaximumDebtorNumberLength = 50;

    public EntrepreneurValidator()
    {
      // Length(0, 50) accepts an empty debtor number, while a 51-character value fails with
      // InvalidLength.
      RuleFor(o => o.DebtorNumber).Length(0, MaximumDebtorNumberLength).WithResKey("InvalidLength").WithPropertyName("DebtorNumber");

      RuleFor(o => o.TaxId).Cascade(CascadeMode.StopOnFirstFailure).NotEmpty().WithResKey("NotEmpty").WithPropertyName("TaxId");
      RuleFor(o => o.Name).NotEmpty().WithResKey("NotEmpty").WithPropertyName("Name");
      RuleFor(o => o.Firstname).NotEmpty().WithResKey("NotEmpty").WithPropertyName("Firstname");
      RuleFor(o => o.Surname).NotEmpty().WithResKey("NotEmpty").WithPropertyName("Surname");

      // Pesel must be null or empty, and any value fails with FieldIsNotAvailable.
      RuleFor(o => o.Pesel).Must(string.IsNullOrEmpty).WithResKey("FieldIsNotAvailable").WithPropertyName("Pesel");

      RuleFor(o => o.AddressForMail).Cascade(CascadeMode.StopOnFirstFailure).Must(IsAnyAddressProvided).WithResKey("AtLeastOneAddressMustBeProvided").WithPropertyName("AddressForMail.Line3");

      // AddressValidator runs only on a non-empty address, so a missing address is handled by the
      // presence rules alone.
      RuleFor(o => o.AddressForMail).SetValidator(new AddressValidator<AddressForMail>()).When(d => !d.AddressForMail.IsEmpty()).WithPropertyName("AddressForMail.Line3");
      RuleFor(o => o.ResidenceAddress).SetValidator(new AddressValidator<ResidenceAddress>()).When(d => !d.ResidenceAddress.IsEmpty()).WithPropertyName("ResidenceAddress.Line3");
      RuleFor(o => o.SeatAddress).SetValidator(new AddressValidator<SeatAddress>()).When(d => !d.SeatAddress.IsEmpty()).WithPropertyName("SeatAddress.Line3");
      RuleFor(o => o.SeatAddress).Must(IsSeatAddressOrResidenceAddressProvided).WithResKey("ResidenceAddressOrSeatAddressIsNotAvailable").WithPropertyName("SeatAddress.Line3");
    }

    /// <summary>
    /// The AddressForMail argument is ignored. The check reads all three addresses on the debtor
    /// and fails only when every one is empty.
    /// </summary>
    private bool IsAnyAddressProvided(Debtor debtor, AddressForMail addressBase)
    {
      if (debtor.AddressForMail.IsEmpty() && debtor.SeatAddress.IsEmpty() && debtor.ResidenceAddress.IsEmpty())
      {
        return false;
      }

      return true;
    }

    /// <summary>
    /// Fails only when both seat and residence addresses are empty, so a mail address alone does
    /// not satisfy this rule.
    /// </summary>
    private bool IsSeatAddressOrResidenceAddressProvided(Debtor debtor, SeatAddress seatAddress)
    {
      if (debtor.SeatAddress.IsEmpty() && debtor.ResidenceAddress.IsEmpty())
      {
        return false;
      }

      return true;
    }
  }
}
