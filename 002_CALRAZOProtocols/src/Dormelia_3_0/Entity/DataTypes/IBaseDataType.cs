/*
 * Contract for a record type that parses itself from column values, validates with
 * FluentValidation and writes itself back as strings, reporting parse problems as ValidationDetail
 * items.
 */
using System.Collections.Generic;
using FluentValidation.Results;
using CALRAZO.Protocols.Validation;

namespace CALRAZO.Protocols.Dormelia_3_0.Entity.DataTypes
{
    public interface IBaseDataType
    {
        IEnumerable<ValidationDetail> ParseLines(string[] columnValues);

        FluentValidation.Results.ValidationResult Validate();

        IEnumerable<string> ToStringCollection();

        ValidationDetail GetValidationError(ValidationFailure validationFailure, int lineNumber);
    }
}
