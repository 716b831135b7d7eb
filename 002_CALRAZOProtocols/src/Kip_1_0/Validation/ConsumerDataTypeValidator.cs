/*
 * Validates a consumer record with FluentValidation, registering one group of rules per field area
 * from the constructor, and tagging each failure with a resource key through WithResKey. Required
 * fields pair NotEmpty with a length rule guarded by a null check. So a null value reports only
 * NotEmpty, while an empty string fails both NotEmpty and the minimum length of 1. Address fields
 * have no NotEmpty rule, so they are optional.
 */
using FluentValidation;
using CALRAZO.Protocols.Helpers;
using CALRAZO.Protocols.Kip_1_0.Entity;
using CALRAZO.Protocols.Kip_1_0.Entity.DataTypes;

namespace CALRAZO.Protocols.Kip_1_0.Validation
{
    public class ConsumerDataTypeValidator : AbstractValidator<ConsumerDataType>
    {
        public ConsumerDataTypeValidator()
        {
            AddFirstNameRules();
            AddSurnameRules();
            AddPeselRules();
            AddDocumentNumberRules();
            AddCitizenshipRules();
            AddAddressTypeCodeRules();
            AddValidationRuleForAddress();
            AddValidationRulesForCorrespondenceAddress();
        }

        private void AddFirstNameRules()
        {
            RuleFor(o => o.FirstName)
                .NotEmpty().WithResKey("NotEmpty");
            // Example: a null FirstName skips this rule, "" fails it at length 0, and a
            // 21-character name fails it; 1 to 20 characters pass.
            RuleFor(o => o.FirstName)
                .Length(1, 20)
                .When(p => p.FirstName != null)
                .WithResKey("InvalidLength");
        }

        private void AddSurnameRules()
        {
            RuleFor(o => o.Surname)
                .NotEmpty().WithResKey("NotEmpty");
            RuleFor(o => o.Surname)
                .Length(1, 30)
                .When(p => p.Surname != null)
                .WithResKey("InvalidLength");
        }

        private void AddPeselRules()
        {
            RuleFor(o => o.Pesel)
                .NotEmpty().WithResKey("NotEmpty");
            // Only lengths of 11 or 12 characters pass.
            RuleFor(o => o.Pesel)
                .Length(11, 12).When(o => o.Pesel != null)
                .WithResKey("InvalidLength");
        }

        private void AddDocumentNumberRules()
        {
            // Both document fields are optional: no NotEmpty rule exists, and the length checks
            // run only when TrimmedOrNull returns non-null.
            RuleFor(o => o.DocumentNumberType)
                .Length(1, 2).When(o => o.DocumentNumberType.TrimmedOrNull() != null)
                .WithResKey("InvalidLength");

            RuleFor(o => o.DocumentNumberValue)
                .Length(1, 20).When(o => o.DocumentNumberValue.TrimmedOrNull() != null)
                .WithResKey("InvalidLength");
        }

        private void AddCitizenshipRules()
        {
            RuleFor(o => o.Citizenship)
                .NotEmpty().WithResKey("NotEmpty");
            RuleFor(o => o.Citizenship)
                .Length(1, 2).When(o => o.Citizenship.TrimmedOrNull() != null)
                .WithResKey("InvalidLength");
        }

        private void AddAddressTypeCodeRules()
        {
            // StopOnFirstFailure ends the chain at the first failing check. An empty code reports
            // only NotEmpty, and "A" reports only InvalidLength without the lookup in
            // AddressCode.Codes. Each When uses ApplyConditionTo.CurrentValidator, so it guards
            // only the validator just before it.
            RuleFor(o => o.AddressCode)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .NotEmpty().WithResKey("NotEmpty")
                .Length(2, 3).When(o => !string.IsNullOrEmpty(o.AddressCode), ApplyConditionTo.CurrentValidator)
                .WithResKey("InvalidLength")
                .Must(o => Entity.AddressCode.Codes.Contains(o))
                .When(o => !string.IsNullOrEmpty(o.AddressCode), ApplyConditionTo.CurrentValidator)
                .WithResKey("InvalidAddressTypeCode");
        }


        private void AddValidationRuleForAddress()
        {
            // Null fields skip these checks, but an empty string fails the minimum length of 1.
            RuleFor(o => o.Country).Length(1, 3).When(o => o.Country != null)
                .WithResKey("InvalidLength");
            RuleFor(o => o.ZipCode).Length(1, 10).When(o => o.ZipCode != null)
                .WithResKey("InvalidLength");
            RuleFor(o => o.City).Length(1, 40).When(o => o.City != null)
                .WithResKey("InvalidLength");
            RuleFor(o => o.Street).Length(1, 50).When(o => o.Street != null)
                .WithResKey("InvalidLength");
            RuleFor(o => o.HouseNumber).Length(1, 13).When(o => o.HouseNumber != null)
                .WithResKey("InvalidLength");
        }

        private void AddValidationRulesForCorrespondenceAddress()
        {
            // Uses the same limits as the main address, 3, 10, 40, 50 and 13 characters, so the
            // two blocks should change together.
            RuleFor(o => o.CorrespondenceCountry).Length(1, 3).When(o => o.CorrespondenceCountry != null)
                .WithResKey("InvalidLength");
            RuleFor(o => o.CorrespondenceZipCode).Length(1, 10).When(o => o.CorrespondenceZipCode != null)
                .WithResKey("InvalidLength");
            RuleFor(o => o.CorrespondenceCity).Length(1, 40).When(o => o.CorrespondenceCity != null)
                .WithResKey("InvalidLength");
            RuleFor(o => o.CorrespondenceStreet).Length(1, 50).When(o => o.CorrespondenceStreet != null)
                .WithResKey("InvalidLength");
            RuleFor(o => o.CorrespondenceHouseNumber).Length(1, 13).When(o => o.CorrespondenceHouseNumber != null)
                .WithResKey("InvalidLength");
        }
    }
}
