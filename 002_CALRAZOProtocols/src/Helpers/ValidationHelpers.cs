/*
 * Turns a FluentValidation failure into a ValidationDetail at a given line and column. The message
 * comes from two resource managers: one holds the texts for the failure's resource key, the other
 * holds field names.
 */
using System.Collections.Generic;
using System.Resources;
using FluentValidation.Results;
using CALRAZO.Protocols.Validation;

namespace CALRAZO.Protocols.Helpers
{
    public static class ValidationHelpers
    {
        /// <summary>
        /// As ValidationDetail.GetValidationError, for a map keyed by property path (see
        /// EntityHelpers.CreateColumnToPropertyMap); a path not in the map gives column -1.
        /// </summary>
        public static ValidationDetail GetValidationError(IDictionary<string, int> columnToPropertyMap, ResourceManager resourceManager, ResourceManager fields, ValidationFailure validationFailure, int lineNumber)
        {
            int columnNumber;
            if (!columnToPropertyMap.TryGetValue(validationFailure.PropertyName, out columnNumber))
            {
                // A property path missing from the map still yields a detail, at column -1,
                // instead of throwing.
                columnNumber = -1;
            }
            ValidationData validationData = validationFailure.GetValidationData();
            // The resourceManager text is a format string whose {0} receives the field name looked
            // up by the full property path.
            return new ValidationDetail(string.Format(resourceManager.GetString(validationData.ResourceKey), fields.GetString(validationFailure.PropertyName)), validationData.Severity, lineNumber, columnNumber);
        }
    }
}
