using System;
using System.Collections.Generic;
using FluentValidation;

namespace CALRAZO.Protocols
{
    /// <summary>
    /// Two calls that the protocols make and FluentValidation 9 no longer has.
    /// </summary>
    public static class FluentValidationExtensions
    {
        /// <summary>
        /// Sets the property name that a failure of the rule carries (ValidationFailure.PropertyName),
        /// as OverridePropertyName does.
        /// </summary>
        public static IRuleBuilderOptions<T, TProperty> WithPropertyName<T, TProperty>(this IRuleBuilderOptions<T, TProperty> rule, string propertyName)
        {
            return rule.OverridePropertyName(propertyName);
        }

        public static void ForEach<T>(this IEnumerable<T> source, Action<T> action)
        {
            foreach (var item in source)
            {
                action(item);
            }
        }
    }
}
