/*
 * Tells whether a validator of T can handle instances of a given type, which holds when that type
 * is T or derives from or implements T.
 */
using System;
using FluentValidation;

namespace CALRAZO.Protocols.Validation
{
    public static class ValidatorExtensions
    {
        public static bool CanValidateInstancesOfType<T>(this IValidator<T> validator, Type type)
        {
            return typeof(T).IsAssignableFrom(type);
        }
    }
}
