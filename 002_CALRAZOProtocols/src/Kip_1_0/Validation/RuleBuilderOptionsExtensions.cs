/*
 * WithResKey stores a ValidationData holding the given resource key as a rule component's custom
 * state, so each failure carries that key.
 */
using FluentValidation;
using CALRAZO.Protocols.Validation;

namespace CALRAZO.Protocols.Kip_1_0.Validation
{
    public static class RuleBuilderOptionsExtensions
    {
        public static IRuleBuilderOptions<TModel, TProperty> WithResKey<TModel, TProperty>(this IRuleBuilderOptions<TModel, TProperty> ruleBuilderOptions, string resourceKey) where TModel : class
        {
            return ruleBuilderOptions.WithState(model => new ValidationData(resourceKey));
        }
    }
}
