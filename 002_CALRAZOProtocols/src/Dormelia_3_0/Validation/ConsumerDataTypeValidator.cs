/*
 * Validates a ConsumerDataType with FluentValidation rules that are all registered in the
 * constructor. First name, surname and the identity number type and value are required and also
 * length-checked. Second name, the document number fields and both sets of four address lines are
 * optional, so they are length-checked only when not null. Each failure carries a message key
 * taken with nameof from the ValidationErrors resource: NotEmpty for missing values and
 * InvalidLength for values of the wrong length.
 */
using FluentValidation;
using CALRAZO.Protocols.Dormelia_3_0.Entity.DataTypes;
using ErrorMessages = CALRAZO.Protocols.Dormelia_3_0.Resources.ValidationErrors;
using CALRAZO.Protocols.Validation;


namespace CALRAZO.Protocols.Dormelia_3_0.Validation
{
    public class ConsumerDataTypeValidator : AbstractValidator<ConsumerDataType>
    {
        public ConsumerDataTypeValidator()
        {
            // A required field gets two separate rules. NotEmpty rejects null, empty and
            // whitespace-only values. The Length rule is skipped for null, so a null value reports
            // only NotEmpty. An empty string is not null and has length 0, so it fails both rules
            // and gives two errors.
            RuleFor(o => o.FirstName)
                .NotEmpty()
                .WithResKey(nameof(ErrorMessages.NotEmpty));

            RuleFor(o => o.FirstName)
                .Length(1, 32)
                .When(p => p.FirstName != null)
                .WithResKey(nameof(ErrorMessages.InvalidLength));

            // Optional fields have no NotEmpty rule, so null passes. An empty string still fails,
            // because 0 is below the minimum of 1, and so does a 33-character value.
            RuleFor(o => o.SecondName)
                .Length(1, 32)
                .When(o => o.SecondName != null)
                .WithResKey(nameof(ErrorMessages.InvalidLength));

            RuleFor(o => o.Surname)
                .NotEmpty()
                .WithResKey(nameof(ErrorMessages.NotEmpty));

            // Surname allows up to 64 characters inclusive, twice the limit used for first and
            // second names.
            RuleFor(o => o.Surname)
                .Length(1, 64)
                .When(p => p.Surname != null)
                .WithResKey(nameof(ErrorMessages.InvalidLength));

            RuleFor(o => o.IdentityNumberType)
                .NotEmpty()
                .WithResKey(nameof(ErrorMessages.NotEmpty));

            RuleFor(o => o.IdentityNumberType)
                .Length(1, 64)
                .When(p => p.IdentityNumberType != null)
                .WithResKey(nameof(ErrorMessages.InvalidLength));

            RuleFor(o => o.IdentityNumberValue)
                .NotEmpty()
                .WithResKey(nameof(ErrorMessages.NotEmpty));

            RuleFor(o => o.IdentityNumberValue)
                .Length(1, 32)
                .When(p => p.IdentityNumberValue != null)
                .WithResKey(nameof(ErrorMessages.InvalidLength));

            // Document type and value are checked independently, so a type given without a value
            // passes.
            RuleFor(o => o.DocumentNumberType)
                .Length(1, 64)
                .When(o => o.DocumentNumberType != null)
                .WithResKey(nameof(ErrorMessages.InvalidLength));

            RuleFor(o => o.DocumentNumberValue)
                .Length(1, 32)
                .When(o => o.DocumentNumberValue != null)
                .WithResKey(nameof(ErrorMessages.InvalidLength));

            // RuleFor registers rules on this instance, so these helpers must run during
            // construction. Their address rules are added after the identity rules.
            AddValidationRuleForAddress();
            AddValidationRulesForAddressForMail();
        }

        /// <summary>
        /// All four lines are optional and limited to 128 characters inclusive, so a 129-character
        /// line fails.
        /// </summary>
        private void AddValidationRuleForAddress()
        {
            RuleFor(o => o.AddressLine1)
                .Length(1, 128)
                .When(o => o.AddressLine1 != null)
                .WithResKey(nameof(ErrorMessages.InvalidLength));

            RuleFor(o => o.AddressLine2)
                .Length(1, 128)
                .When(o => o.AddressLine2 != null)
                .WithResKey(nameof(ErrorMessages.InvalidLength));

            RuleFor(o => o.AddressLine3)
                .Length(1, 128)
                .When(o => o.AddressLine3 != null)
                .WithResKey(nameof(ErrorMessages.InvalidLength));

            RuleFor(o => o.AddressLine4)
                .Length(1, 128)
                .When(o => o.AddressLine4 != null)
                .WithResKey(nameof(ErrorMessages.InvalidLength));
        }

        /// <summary>
        /// The mail address has the same limits as the address, with no rule linking the two.
        /// </summary>
        private void AddValidationRulesForAddressForMail()
        {
            RuleFor(o => o.AddressForMailLine1)
                .Length(1, 128)
                .When(o => o.AddressForMailLine1 != null)
                .WithResKey(nameof(ErrorMessages.InvalidLength));

            RuleFor(o => o.AddressForMailLine2)
                .Length(1, 128)
                .When(o => o.AddressForMailLine2 != null)
                .WithResKey(nameof(ErrorMessages.InvalidLength));

            RuleFor(o => o.AddressForMailLine3)
                .Length(1, 128)
                .When(o => o.AddressForMailLine3 != null)
                .WithResKey(nameof(ErrorMessages.InvalidLength));

            RuleFor(o => o.AddressForMailLine4)
                .Length(1, 128)
                .When(o => o.AddressForMailLine4 != null)
                .WithResKey(nameof(ErrorMessages.InvalidLength));
        }
    }
}
