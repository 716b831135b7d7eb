/*
 * Holds the typed fields of an alimony obligation row and moves them between a line's string
 * columns and properties, using one shared map from property to column index. ParseLines fills the
 * properties from the row, ToStringCollection writes them back in map order, and Validate runs the
 * field rules. GetValidationError turns each rule failure into a ValidationDetail for the row's
 * line number, using the same map.
 */
using FluentValidation.Results;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using CALRAZO.Protocols.Helpers;
using CALRAZO.Protocols.Validation;
using CALRAZO.Protocols.Dormelia_3_0.Resources;
using CALRAZO.Protocols.Dormelia_3_0.Validation;

namespace CALRAZO.Protocols.Dormelia_3_0.Entity.DataTypes
{
    public class AlimonyObligationDataType : ObligationBaseDataType, IBaseDataType
    {
        static AlimonyObligationDataType()
        {
            // Maps each property to its index in the full row array, here indexes 9 through 16.
            Dictionary<Expression<Func<AlimonyObligationDataType, object>>, int> dict = new Dictionary<Expression<Func<AlimonyObligationDataType, object>>, int>();
            dict.Add(p => p.Currency, 9);
            dict.Add(p => p.Arrears, 10);
            dict.Add(p => p.Debt, 11);
            dict.Add(p => p.PaymentDate, 12);
            dict.Add(p => p.Objections, 13);
            dict.Add(p => p.Proceedings, 14);
            dict.Add(p => p.CallSent, 15);
            dict.Add(p => p.DebtDate, 16);
            ColumnToPropertyMap = dict;
        }
        /// <summary>
        /// One map for the whole type, filled once by the static constructor and read by parsing,
        /// output and error reporting alike.
        /// </summary>
        public static Dictionary<Expression<Func<AlimonyObligationDataType, object>>, int> ColumnToPropertyMap { get; private set; }

        public string DebtDate { get; set; }
        /// <summary>
        /// Reads from the same row array the owning order was parsed from. The list it returns is
        /// always empty, so field problems come only from Validate.
        /// </summary>
        public IEnumerable<ValidationDetail> ParseLines(string[] columnValues)
        {
            EntityHelpers.SetProperties(this, ColumnToPropertyMap, columnValues);
            return new List<ValidationDetail>();
        }

        public FluentValidation.Results.ValidationResult Validate()
        {
            return new AlimonyObligationDateTypeValidator().Validate(this);
        }

        public IEnumerable<string> ToStringCollection()
        {
            return EntityHelpers.EntityToStringCollection(ColumnToPropertyMap, this);
        }

        /// <summary>
        /// Uses the same map and the field and error resources, so the failure points at the
        /// failing property's column on the given line.
        /// </summary>
        public ValidationDetail GetValidationError(ValidationFailure validationFailure, int lineNumber)
        {
            return ValidationDetail.GetValidationError(ColumnToPropertyMap, ValidationErrors.ResourceManager, Fields.ResourceManager, validationFailure, lineNumber);
        }
    }

}
