/*
 * Checks an Order's header fields: the code must be present, one or two characters long and listed
 * in OrderCode.Codes, and Extensions, when TrimmedOrNull gives a value, must be digits only.
 */
using System;

using FluentValidation;

using CALRAZO.Protocols.Helpers;
using CALRAZO.Protocols.Resource;
using CALRAZO.Protocols.Validation;

namespace CALRAZO.Protocols.Neal_1_0.Entity.Validation
{
    public class OrderBaseValidator : AbstractValidator<Order>
    {
        public OrderBaseValidator()
        {
            // StopOnFirstFailure means an empty or overlong code reports only that first error and
            // never reaches the list lookup.
            RuleFor(x => x.Code)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .NotEmpty().WithResKey("NotEmpty")
                .Length(1, 2).WithResKey("InvalidLength")
                .Must(x => OrderCode.Codes.Contains(x)).WithValidationData("InvalidCode", SeverityType.Fatal);

            /*
             *  If provided then it can be only a number
             */
            RuleFor(x => x.Extensions)
               .Cascade(CascadeMode.StopOnFirstFailure)
               .Matches(@"^[0-9]+$")
               .When(x => x.Extensions.TrimmedOrNull() != null)
               .WithResKey("ProvidedValueIsNotInteger");
        }
    }
}
