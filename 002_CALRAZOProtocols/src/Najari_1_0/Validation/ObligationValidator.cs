/*
 * Declares FluentValidation rules for an Obligation, tagging each failure through WithResKey with
 * a key such as "NotEmpty", "InvalidLength" or "InvalidFormat". Text fields are required and
 * capped at 128 characters, while Nip, AddressCode and Currency must match fixed patterns. The
 * house and unit numbers are checked as a pair: once city and street are filled, at least one of
 * them must hold a value other than "0".
 */
using FluentValidation;
using CALRAZO.Protocols.Najari_1_0.Entity;
using CALRAZO.Protocols.Validation;

namespace CALRAZO.Protocols.Najari_1_0.Validation
{
    public class ObligationValidator : AbstractValidator<Obligation>
    {
        public ObligationValidator()
        {
            RuleFor(x => x.DocumentNumber).NotEmpty().WithResKey("NotEmpty")
                .Length(1, 128).WithResKey("InvalidLength");

            RuleFor(x => x.ClientNumber).NotEmpty().WithResKey("NotEmpty")
                .Length(1, 128).WithResKey("InvalidLength");

            // Accepts exactly three shapes: ten bare digits, or hyphenated groups of 3-3-2-2 or
            // 3-2-2-3 digits, e.g. "123-456-78-90". Spaces or other separators fail.
            RuleFor(x => x.Nip).NotEmpty().WithResKey("NotEmpty")
                .Matches(@"^\d{10}$|^\d{3}-\d{3}-\d{2}-\d{2}$|^\d{3}-\d{2}-\d{2}-\d{3}$").WithResKey("InvalidFormat");

            RuleFor(x => x.Name).NotEmpty().WithResKey("NotEmpty")
                .Length(1, 128).WithResKey("InvalidLength");

            // Requires two digits, a hyphen and three digits, e.g. "00-950".
            RuleFor(x => x.AddressCode).NotEmpty().WithResKey("NotEmpty")
                .Matches(@"^\d{2}-\d{3}$").WithResKey("InvalidFormat");

            RuleFor(x => x.AddressCity).NotEmpty().WithResKey("NotEmpty")
                .Length(1, 128).WithResKey("InvalidLength");

            RuleFor(x => x.AddressStreet).NotEmpty().WithResKey("NotEmpty")
                .Length(1, 128).WithResKey("InvalidLength");

            // The lower bound of 0 lets null or empty pass here, so presence is enforced only by
            // the conditional rule below.
            RuleFor(x => x.AddressHouseNumber).Length(0, 64).WithResKey("InvalidLength");
            // Example: city and street set, house "0", unit "". Both count as empty, so this rule
            // and its twin below each report NotEmpty.
            RuleFor(x => x.AddressHouseNumber)
                .Must(x => !IsEmptyOrZero(x))
                .When(x => !string.IsNullOrEmpty(x.AddressCity) && !string.IsNullOrEmpty(x.AddressStreet) && IsEmptyOrZero(x.AddressHouseUnitNumber))
                .WithResKey("NotEmpty");

            RuleFor(x => x.AddressHouseUnitNumber).Length(0, 64).WithResKey("InvalidLength");
            RuleFor(x => x.AddressHouseUnitNumber)
                .Must(x => !IsEmptyOrZero(x))
                .When(x => !string.IsNullOrEmpty(x.AddressCity) && !string.IsNullOrEmpty(x.AddressStreet) && IsEmptyOrZero(x.AddressHouseNumber))
                .WithResKey("NotEmpty");

            RuleFor(x => x.Balance).NotEmpty().WithResKey("NotEmpty");

            // Three ASCII letters in any case, so "pln" passes as well as "PLN".
            RuleFor(x => x.Currency).NotEmpty().WithResKey("NotEmpty")
                .Matches("^[A-Za-z]{3}$").WithResKey("InvalidFormat");

            RuleFor(x => x.PaymentDate).NotEmpty().WithResKey("NotEmpty");
            RuleFor(x => x.CallDate).NotEmpty().WithResKey("NotEmpty");
        }

        /// <summary>
        /// Only the exact string "0" counts as zero. "00" or " " count as filled values.
        /// </summary>
        private bool IsEmptyOrZero(string value)
        {
            return string.IsNullOrEmpty(value) || value == @"0";
        }
    }
}
