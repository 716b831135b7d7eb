/*
 * Reads back the ValidationData that WithResKey or WithValidationData stored as a failure's custom
 * state. It yields null when the state is missing or is of another type.
 */
using FluentValidation.Results;

namespace CALRAZO.Protocols.Validation
{
    public static class ValidationFailureExtensions
    {
        public static ValidationData GetValidationData(this ValidationFailure validationFailure)
        {
            return validationFailure.CustomState as ValidationData;
        }
    }
}
