/*
 * Reads the ValidationData attached as a FluentValidation failure's CustomState, returning null
 * when that state is missing or of another type.
 */
using CALRAZO.Protocols.Validation;
using FluentValidation.Results;

namespace CALRAZO.Protocols.Kip_1_0.Validation
{
    public static class ValidationFailureExtensions
    {
        public static ValidationData GetValidationData(this ValidationFailure validationFailure)
        {
            return validationFailure.CustomState as ValidationData;
        }
    }
}
