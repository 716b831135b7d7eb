/*
 * FluentValidation rules for a complete monitoring row; Reader uses them as its full validator.
 * Each rule uses StopOnFirstFailure, so a property reports only its first failing check: an empty
 * Code gives MissingCode but not InvalidCode as well. Errors carry resource keys through
 * WithResKey. TaxId and DateFrom are required, and PersonToInform is required only for add and
 * update codes.
 */
using FluentValidation;
using CALRAZO.Protocols.Protocols.Violet_1_0.Entity;
using CALRAZO.Protocols.Validation;
using CALRAZO.Protocols.Validation.Helpers;
using CALRAZO.Protocols.Violet_1_0.Resources;
using System.Collections.Generic;

namespace CALRAZO.Protocols.Violet_1_0.Entity.Validation
{
    public class MonitoringValidator : AbstractValidator<Monitoring>
    {
        /// <summary>
        /// These are the codes that need a PersonToInform. The remove code "3" is left out, so
        /// remove rows skip that rule.
        /// </summary>
        private static readonly HashSet<string> _monitorModifyingCodes = new HashSet<string>()
        {
            MonitoringCode.AddMonitoring,
            MonitoringCode.UpdateMonitoring
        };

        private const int MaximumTaxidLength = 128;
        private const int MaximumDescriptionLength = 256;
        private const int MaximumOwnerLoginNameLength = 128;

        public MonitoringValidator()
        {
            RuleFor(o => o.Code)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .NotEmpty()
                .WithResKey("MissingCode")
                .Must(x => MonitoringCode.Codes.Contains(x))
                .WithResKey("InvalidCode");

            // NotEmpty already rules out length zero, so the length check in effect enforces only
            // the 128-character limit. A 129-character TaxId gives InvalidTaxIdLength.
            RuleFor(x => x.TaxId)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .NotEmpty()
                .WithResKey("MissingTaxId")
                .Length(1, MaximumTaxidLength)
                .WithResKey(MonitoringValidationErrors.InvalidTaxIdLength);

            // Description is optional: a null or empty value passes, and only values over 256
            // characters fail.
            RuleFor(x => x.Description)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Length(0, MaximumDescriptionLength)
                .WithResKey(MonitoringValidationErrors.InvalidDescriptionLength);

            RuleFor(x => x.DateFrom)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .NotEmpty()
                .WithResKey("MissingDateFrom")
                .Must(ValidationHelper.IsDate)
                .WithResKey(MonitoringValidationErrors.InvaliDateFromFormat);

            // Because the When clause comes after Must, a null or empty DateTo skips the format
            // check, so DateTo stays optional.
            RuleFor(x => x.DateTo)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ValidationHelper.IsDate)
                .When(x => !string.IsNullOrEmpty(x.DateTo))
                .WithResKey(MonitoringValidationErrors.InvaliDateToFormat);

            // The trailing When applies to both checks, so a row whose Code is not "1" or "2" gets
            // no PersonToInform error at all. The null coalescing keeps a null from reaching
            // ContainsKey.
            RuleFor(x => x.PersonToInform)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .NotEmpty()
                .WithResKey("MissingPersonToInform")
                .Must(x => NotificationTypeCode.PersonToInformToMonitorNotificationCode.ContainsKey(x ?? string.Empty))
                .WithResKey("InvalidPersonToInform")
                .When(IsMonitorModifying);

            // OwnerLoginName is optional and limited to 128 characters.
            RuleFor(x => x.OwnerLoginName)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Length(0, MaximumOwnerLoginNameLength)
                .WithResKey(MonitoringValidationErrors.InvalidOwnerLoginNameLength);                       
        }

        /// <summary>
        /// A null or unknown Code returns false here, which switches off the PersonToInform rule.
        /// </summary>
        private static bool IsMonitorModifying(Monitoring monitoring)
        {
            return _monitorModifyingCodes.Contains(monitoring.Code);
        }
    }
}
