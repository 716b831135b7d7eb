/*
 * Validates an instance with its own FluentValidation rules and then with each validator
 * registered for a base class or interface of T. It returns one result that merges all their
 * errors. Subclasses add those validators with RegisterBaseValidator, and the local rule errors
 * come before the registered ones.
 */
using System.Collections.Generic;
using System.Linq;
using FluentValidation;
using FluentValidation.Results;

namespace CALRAZO.Protocols.Validation
{
    public class CompositeValidator<T> : AbstractValidator<T>
    {
        /// <summary>
        /// Validators added by RegisterBaseValidator, run in registration order after the local
        /// rules.
        /// </summary>
        private List<IValidator> otherValidators = new List<IValidator>();

        public override FluentValidation.Results.ValidationResult Validate(ValidationContext<T> context)
        {
            var localRuleResult = base.Validate(context);
            var errors = localRuleResult.Errors;

            // Each registered validator gets a new untyped context built only from the instance,
            // so nothing else on the incoming context is passed on.
            var otherErrors = otherValidators.SelectMany(x => x.Validate(new ValidationContext<object>(context.InstanceToValidate)).Errors);

            return new FluentValidation.Results.ValidationResult(errors.Concat(otherErrors));
        }

        protected void RegisterBaseValidator<TBase>(IValidator<TBase> validator)
        {
            // The validator is kept only when T is assignable to TBase. For example, a validator
            // for an interface that T implements is accepted, while one for an unrelated type
            // throws.
            if (validator.CanValidateInstancesOfType(typeof(T)))
            {
                otherValidators.Add(validator);
            }
            else
            {
                throw new System.NotSupportedException(string.Format("Type {0} is not a base-class or interface implemented by {1}.", typeof(TBase).Name, typeof(T).Name));
            }
        }
    }
}
