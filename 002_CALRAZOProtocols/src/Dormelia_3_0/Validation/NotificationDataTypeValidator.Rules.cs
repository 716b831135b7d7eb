/*
 * Validates a notification's address and contact fields with FluentValidation. AddressLine1,
 * AddressLine2 and Email are required; the rest are optional and length-checked only when present.
 * Each failure carries a resource key.
 */
using FluentValidation;
using CALRAZO.Protocols.Validation;
using CALRAZO.Protocols.Dormelia_3_0.Entity.DataTypes;

namespace CALRAZO.Protocols.Dormelia_3_0.Validation
{
    public class NotificationDataTypeValidator : AbstractValidator<NotificationDataType>
    {
        public NotificationDataTypeValidator()
        {
            RuleFor(o => o.AddressLine1).NotEmpty().WithResKey("NotEmpty");
            RuleFor(o => o.AddressLine1).Length(1, 128).WithResKey("InvalidLength");

        RuleFor(o => o.AddressLine2).NotEmpty().WithResKey("NotEmpty");
            RuleFor(o => o.AddressLine2).Length(1, 128).WithResKey("InvalidLength");

            // The When guard skips null, but an empty string is still checked and fails the
            // minimum length of 1.
            RuleFor(o => o.AddressLine3).Length(1, 128).When(o => o.AddressLine3 != null).WithResKey("InvalidLength");

            RuleFor(o => o.AddressLine4).Length(1, 128).When(o => o.AddressLine4 != null).WithResKey("InvalidLength");

            // Email gets only presence and length checks, with no format check.
            RuleFor(o => o.Email).NotEmpty().WithResKey("NotEmpty");
            RuleFor(o => o.Email).Length(1, 128).WithResKey("InvalidLength");

            // FullName and Role allow at most 64 characters, against 128 for the other fields.
            RuleFor(o => o.FullName).Length(1, 64).When(o => o.FullName != null).WithResKey("InvalidLength");

            RuleFor(o => o.Role).Length(1, 64).When(o => o.Role != null).WithResKey("InvalidLength");

            RuleFor(o => o.Phone).Length(1, 128).When(o => o.Phone != null).WithResKey("InvalidLength");

            RuleFor(o => o.ContactEmail).Length(1, 128).When(o => o.ContactEmail != null).WithResKey("InvalidLength");
        }
    }
}
