/*
 * Attaches a ValidationData with a resource key and a severity to a FluentValidation rule as its
 * custom state. GetValidationData later reads it back from each failure.
 */
using FluentValidation;

namespace CALRAZO.Protocols.Validation
{
    public static class RuleBuilderOptionsExtensions
    {
        /// <summary>
        /// Shortcut for WithValidationData with Error severity. An empty key makes ValidationData
        /// throw when a failure builds the state.
        /// </summary>
        public static IRuleBuilderOptions<TModel, TProperty> WithResKey<TModel, TProperty>(this IRuleBuilderOptions<TModel, TProperty> ruleBuilderOptions, string resourceKey) where TModel : class
        {
            return ruleBuilderOptions.WithState(model => new ValidationData(resourceKey, SeverityType.Error));
        }

        public static IRuleBuilderOptions<TModel, TProperty> WithValidationData<TModel, TProperty>(this IRuleBuilderOptions<TModel, TProperty> ruleBuilderOptions, string resourceKey, SeverityType severity) where TModel : class
        {
            return ruleBuilderOptions.WithState(model => new ValidationData(resourceKey, severity));
        }
    }
}
