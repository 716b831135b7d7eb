/*
 * Declares FluentValidation rules for Order, driven by its Code. OrderValidator checks the code
 * first. It then requires or shapes the authorization date, the search criteria and the extensions
 * according to which code is present. OrderValidatorBase checks only that the code is known.
 */
using System.Collections.Generic;
using FluentValidation;
using CALRAZO.Protocols.Validation;
using CALRAZO.Protocols.Validation.Helpers;

namespace CALRAZO.Protocols.Lorbetec_3_0.Entity.Validation
{

    public class OrderValidator : AbstractValidator<Order>
	{
        private static HashSet<string> _consumerCodes = new HashSet<string> { "1", "2" };
        private static HashSet<string> _registrySearchCodes = new HashSet<string> { "9", "10" };

        public OrderValidator()
		{
            // StopOnFirstFailure yields one message per code. An empty code fails only NotEmpty,
            // an unknown code fails the set check, and a known "6" is rejected as unsupported.
            RuleFor(o => o.Code)
			    .Cascade(CascadeMode.StopOnFirstFailure)
				.NotEmpty().WithResKey("InvalidCode")
                .Must(x => OrderCode.Codes.Contains(x)).WithResKey("InvalidCode")
                .NotEqual("6").WithResKey("OperationNotSupported");

            // Only codes "1" and "2" must carry a valid authorization date; for other codes the
            // property is not checked.
            RuleFor(x => x.AuthorizationDate)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .NotEmpty().When(IsConsumerSearchOrder).WithResKey("InvalidAuthorizationDate")
                .Must(ValidationHelper.IsDate).When(IsConsumerSearchOrder).WithResKey("InvalidAuthorizationDate");

            // Criteria are required for every code except "5". Codes "1" and "7" also need exactly
            // 11 digits, and ApplyConditionTo.CurrentValidator limits that condition to the
            // Matches check alone.
            RuleFor(x => x.SearchCriteria)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .NotEmpty().When(x => x.Code != "5").WithResKey("InvalidSearchCriteria")
                .Matches(@"^\d{11}$").When(x => x.Code == "1" || x.Code == "7", ApplyConditionTo.CurrentValidator).WithResKey("InvalidSearchCriteria");

            // Extensions must be in Extension.Codes for every order, whatever its code.
            RuleFor(x => x.Extensions)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(x => Extension.Codes.Contains(x)).WithResKey("InvalidExtension");

            // A separate rule, so that for codes "9" and "10" a missing extension is reported
            // under its own key.
            RuleFor(x => x.Extensions)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .NotEmpty().When(IsIncognitoRegistrySearchOrder).WithResKey("ExtensionMustBeProvided");
        }

        private static bool IsConsumerSearchOrder(Order order)
        {
            return _consumerCodes.Contains(order.Code);
        }

        private static bool IsIncognitoRegistrySearchOrder(Order order)
        {
            return _registrySearchCodes.Contains(order.Code);
        }
    }

    /// <summary>
    /// Runs the same known-code check, without the rejection of "6" and without the other rules.
    /// </summary>
    public class OrderValidatorBase : AbstractValidator<Order>
	{
		public OrderValidatorBase()
		{
			RuleFor(o => o.Code)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .NotEmpty().WithResKey("InvalidCode")
                .Must(x => OrderCode.Codes.Contains(x)).WithResKey("InvalidCode");
		}
	}
}
