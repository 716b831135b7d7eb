/*
 * Validates an Order by its operation code, which switches the nested checks on and off. Codes 1,
 * 2 and 7 require a debtor, and the debtor's type picks one of three nested validators. Codes 1, 2
 * and 4 run the base obligation checks, while 5 and 6 run their own update and remove variants.
 * Codes 2, 3 and 4 require a case id, and codes 1 and 2 require a show-provider value. Every
 * condition reads Code, and the debtor branch also reads DebtorType.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using FluentValidation;

using CALRAZO.Protocols.Common;
using CALRAZO.Protocols.Helpers;
using CALRAZO.Protocols.Resource;
using CALRAZO.Protocols.Validation;

namespace CALRAZO.Protocols.Neal_1_0.Entity.Validation
{
    public class OrderValidator : AbstractValidator<Order>
    {
        /// <summary>
        /// Order codes for which CaseId is required; any other code skips both CaseId checks.
        /// </summary>
        private readonly HashSet<string> _orderCodesToValidateCaseId = new HashSet<string> { "3", "2", "4" };
        public OrderValidator()
        {
            // Each When here defaults to covering all earlier validators in the chain, so for
            // codes other than 1, 2 and 7 the debtor type is never checked; WithPropertyName keeps
            // the nested path in reported errors.
            RuleFor(x => x.Debtor.DebtorType)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .NotEmpty().WithResKey("NotEmpty").When(ShouldValidateDebtor)
                .Length(1).WithResKey("InvalidLength").When(ShouldValidateDebtor)
                .Must(x => DebtorType.Codes.Contains(x)).WithResKey("InvalidDebtorType").When(ShouldValidateDebtor)
                .WithPropertyName("Debtor.DebtorType");

            // At most one of the three debtor validators fires: type 1 uses ConsumerValidator, 3
            // EntrepreneurValidator and 2 LegalPersonValidator; an unknown type fails the rule
            // above and matches none of them.
            RuleFor(x => x.Debtor)
                .SetValidator(new ConsumerValidator())
                .When(x => x.Debtor.DebtorType == "1" && ShouldValidateDebtor(x))
                .WithPropertyName("Debtor");

            RuleFor(x => x.Debtor)
                .SetValidator(new EntrepreneurValidator())
                .When(x => x.Debtor.DebtorType == "3" && ShouldValidateDebtor(x))
                .WithPropertyName("Debtor");

            RuleFor(x => x.Debtor)
                .SetValidator(new LegalPersonValidator())
                .When(x => x.Debtor.DebtorType == "2" && ShouldValidateDebtor(x))
                .WithPropertyName("Debtor");

            RuleFor(x => x.PObligation)
                .SetValidator(new PObligationValidatorBase())
                .When(ShouldValidatePObligation);

            // Codes 5 and 6 are outside ShouldValidatePObligation, so they get only their own
            // obligation validator, not the base one.
            RuleFor(x => x.PObligation)
                .SetValidator(new UpdatePObligationValidator())
                .When(x => x.Code == "5");

            RuleFor(x => x.PObligation)
                .SetValidator(new RemovePObligationValidator())
                .When(x => x.Code == "6");

            RuleFor(x => x.CaseId)
                 .Cascade(CascadeMode.StopOnFirstFailure)
                 .NotEmpty().When(x => _orderCodesToValidateCaseId.Contains(x.Code)).WithValidationData("NotEmpty", SeverityType.Error)
                 .Length(1, 128).When(x => _orderCodesToValidateCaseId.Contains(x.Code)).WithValidationData("InvalidLength", SeverityType.Error);

            RuleFor(x => x.ShowProvider)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .NotEmpty().WithResKey("NotEmpty").When(x => x.Code == "1" || x.Code == "2")
                .Length(1, 2).WithResKey("InvalidLength").When(x => x.Code == "1" || x.Code == "2")
                .Must(x => ShowProvider.Codes.Contains(x)).WithValidationData("InvalidShowProviderType", SeverityType.Error)
                .When(x => x.Code == "1" || x.Code == "2");
        }

        private bool ShouldValidateDebtor(Order order)
        {
            return order.Code == "1"
                || order.Code == "2"
                || order.Code == "7";
        }

        private bool ShouldValidatePObligation(Order order)
        {
            return order.Code == "1"
                || order.Code == "2"
                || order.Code == "4";
        }
    }
}
