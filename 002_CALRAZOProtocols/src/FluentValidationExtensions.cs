using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using FluentValidation;
using FluentValidation.Results;
using FluentValidation.Validators;

namespace CALRAZO.Protocols
{
    /// <summary>
    /// Two calls that the protocols make and FluentValidation 9 no longer has.
    /// </summary>
    public static class FluentValidationExtensions
    {
        /// <summary>
        /// Sets the property name that a failure of the rule carries (ValidationFailure.PropertyName),
        /// as OverridePropertyName does. The failures of the rule's child validators keep the
        /// member's own name in their path (e.g. Debtor.SeatAddress.Line3, as in the readers' column
        /// maps), as in the FluentValidation that the protocols were written for.
        /// </summary>
        public static IRuleBuilderOptions<T, TProperty> WithPropertyName<T, TProperty>(this IRuleBuilderOptions<T, TProperty> rule, string propertyName)
        {
            return rule.OverridePropertyName(propertyName).Configure(r =>
            {
                foreach (var child in r.Validators.OfType<IChildValidatorAdaptor>().Cast<IPropertyValidator>().ToList())
                {
                    r.ReplaceValidator(child, new MemberNamedChildValidator(child));
                }
            });
        }

        public static void ForEach<T>(this IEnumerable<T> source, Action<T> action)
        {
            foreach (var item in source)
            {
                action(item);
            }
        }

        /// <summary>
        /// Runs a child validator with the rule named after its member while the child's path is made.
        /// </summary>
        private class MemberNamedChildValidator : IPropertyValidator
        {
            private readonly IPropertyValidator _child;

            public MemberNamedChildValidator(IPropertyValidator child)
            {
                _child = child;
            }

            public PropertyValidatorOptions Options => _child.Options;

            public bool ShouldValidateAsynchronously(IValidationContext context) => false;

            public Task<IEnumerable<ValidationFailure>> ValidateAsync(PropertyValidatorContext context, CancellationToken cancellation) => Task.FromResult(Validate(context));

            public IEnumerable<ValidationFailure> Validate(PropertyValidatorContext context)
            {
                string propertyName = context.Rule.PropertyName;
                context.Rule.PropertyName = context.Rule.Member?.Name ?? propertyName;
                try
                {
                    return _child.Validate(context).ToList();
                }
                finally
                {
                    context.Rule.PropertyName = propertyName;
                }
            }
        }
    }
}
