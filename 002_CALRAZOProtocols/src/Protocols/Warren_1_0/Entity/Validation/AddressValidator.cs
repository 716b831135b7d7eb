/*
 * Validates an address. Line1 and Line4 are each required only when the other is empty, so at
 * least one must be filled. Line3 must be filled, and the address must contain a Polish zip code.
 */
using FluentValidation;
using CALRAZO.Protocols.Validation;

namespace CALRAZO.Protocols.Protocols.Warren_1_0.Entity.Validation
{
    public class AddressValidator<T> : AbstractValidator<T> where T : AddressBase
    {

        public AddressValidator()
        {
            RuleFor(o => o.Line1).Cascade(CascadeMode.StopOnFirstFailure).NotEmpty()
                .When(x => string.IsNullOrEmpty(x.Line4))
                .WithResKey("NotEmpty")
                .WithPropertyName("Line1");

            RuleFor(o => o.Line3).Cascade(CascadeMode.StopOnFirstFailure).NotEmpty()
                .WithResKey("NotEmpty")
                .Must(ContainsZipCode).WithResKey("InvalidZipCode").
                WithPropertyName("Line3");

            RuleFor(o => o.Line4).Cascade(CascadeMode.StopOnFirstFailure).NotEmpty()
                .When(x => string.IsNullOrEmpty(x.Line1))
                .WithResKey("NotEmpty")
                .WithPropertyName("Line4");
        }

        /// <summary>
        /// Ignores the line passed in and searches all lines from ToLines, so a zip code on any
        /// line satisfies the Line3 rule.
        /// </summary>
        private bool ContainsZipCode(AddressBase address, string line)
        {
            return ZipCodeUtils.MatchZipCodeInAddress(address.ToLines(), "PL");
        }
    }
}
