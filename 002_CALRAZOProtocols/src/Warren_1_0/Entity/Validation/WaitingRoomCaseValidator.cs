/*
 * Validates a whole WaitingRoomCase. It routes the debtor to ConsumerValidator,
 * LegalPersonValidator or EntrepreneurValidator according to its DebtorType code. The debtor, base
 * obligation, notification and debt-date checks run only when ShouldValidate holds. Excluded
 * operation codes are still checked for Code, UserCaseId, SendDate, Rcode and, for code "2", the
 * executive obligation.
 */
using System;
using System.Globalization;
using FluentValidation;

using CALRAZO.Entity;
using CALRAZO.Protocols.Validation;
using CALRAZO.Protocols.Protocols.Warren_1_0.Entity;
using CALRAZO.Protocols.Protocols.Warren_1_0.Entity.Validation;

namespace CALRAZO.Protocols.Warren_1_0.Entity.Validation
{
    public class WaitingRoomCaseValidator : AbstractValidator<WaitingRoomCase>
    {
        public const int MaximumUserCaseIdLength = 128;

        public WaitingRoomCaseValidator()
        {
            // With StopOnFirstFailure, an empty code reports only MissingCode, and an unlisted
            // code reports InvalidCode.
            RuleFor(o => o.Code)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .NotEmpty()
                .WithResKey("MissingCode")
                .Must(x => WaitingRoomCaseOperationCode.Codes.Contains(x))
                .WithResKey("InvalidCode");

            // An unknown type such as "XX" fails with InvalidDebtorType, and none of the three
            // debtor validators below then applies, because each one matches a single type code.
            RuleFor(x => x.Debtor.DebtorType)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .NotEmpty()
                .WithResKey("NotEmpty")
                .When(ShouldValidate)
                .Must(x => DebtorType.Codes.Contains(x))
                .WithResKey("InvalidDebtorType")
					.When(ShouldValidate)
                .WithPropertyName("Debtor.DebtorType");

            // Both When conditions must hold, and the same applies to the "LP" and "EN" rules
            // below.
            RuleFor(x => x.Debtor)
                .SetValidator(new ConsumerValidator())
                .When(x => x.Debtor.DebtorType == "CM")
                .When(ShouldValidate)
                .WithPropertyName("Debtor");

            RuleFor(x => x.Debtor)
                .SetValidator(new LegalPersonValidator())
                .When(x => x.Debtor.DebtorType == "LP")
                .When(ShouldValidate)
                .WithPropertyName("Debtor");

            RuleFor(x => x.Debtor)
                .SetValidator(new EntrepreneurValidator())
                .When(x => x.Debtor.DebtorType == "EN")
                .When(ShouldValidate)
                .WithPropertyName("Debtor");

            // There is no cascade, so both checks run, but an empty id fails only NotEmpty,
            // because length 0 is in range.
            RuleFor(o => o.UserCaseId)
                .NotEmpty()
                    .WithResKey("NotEmpty")
                .Length(0, MaximumUserCaseIdLength)
                    .WithResKey("InvalidLength");

            RuleFor(x => x.Obligation)
                .SetValidator(new ObligationBaseValidator())
                .When(ShouldValidate)
                .WithPropertyName("Obligation");

            // This rule is not gated by ShouldValidate, so code "2" always gets these checks.
            RuleFor(x => x.Obligation)
                .SetValidator(new ExecutiveObligationValidator())
                .When(x => x.Code == "2")
                .WithPropertyName("Obligation");

            RuleFor(x => x.NotificationData)
                .SetValidator(new NotificationDataTypeValidator())
                .When(ShouldValidate)
                .WithPropertyName("NotificationData");

            // The value is checked in three steps, and only when it is non-empty on a validated
            // code. The regex fixes the digit shape, and TryParseExact then rejects shapes that
            // are not real dates, such as month 13. The last step rejects days after today's date
            // from DateTimeProvider.
            RuleFor(o => o.DebtDateDeliveredByClient)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Matches(@"^\d\d\d\d-\d\d-\d\d$")
                .When(x => ShouldValidate(x) && !string.IsNullOrEmpty(x.DebtDateDeliveredByClient))
                    .WithResKey("InvalidFormat")
                .Must(d => DateTime.TryParseExact(d, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out _))
                .When(x => ShouldValidate(x) && !string.IsNullOrEmpty(x.DebtDateDeliveredByClient))
                    .WithResKey("InvalidFormat")
                .Must(d => DateTime.Parse(d).Date <= DateTimeProvider.Now.Date)
                .When(x => ShouldValidate(x) && !string.IsNullOrEmpty(x.DebtDateDeliveredByClient))
                    .WithResKey("DateMustBeLowerOrEqualsThanCurrentDate")
                    .When(ShouldValidate)
                .WithPropertyName("DebtDateDeliveredByClient");

            RuleFor(x => x.SendDate)
                .Must(string.IsNullOrEmpty)
                .WithResKey("FieldIsNotEmpty");

            RuleFor(x => x.Rcode)
                .Must(string.IsNullOrEmpty)
                .WithResKey("FieldIsNotEmpty");
        }

        /// <summary>
        /// Returns true unless Code is in
        /// ValidatorHelpers.OperatrionCodeExcludedFromValidationList.
        /// </summary>
        private bool ShouldValidate(WaitingRoomCase waitingRoomCase)
        {
            return !ValidatorHelpers.OperatrionCodeExcludedFromValidationList.Contains(waitingRoomCase.Code);
        }
    }
}
