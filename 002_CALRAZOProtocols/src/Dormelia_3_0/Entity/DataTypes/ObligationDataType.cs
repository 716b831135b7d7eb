/*
 * Holds a standard obligation record of a Dormelia line. It takes the shared amount and date
 * fields from ObligationBaseDataType and adds Type and Title. The static column map covers columns
 * 9–17, with the inherited fields at the same positions as in ExecutiveObligationDataType.
 * ParseLines, ToStringCollection and GetValidationError all use this map, and Validate runs
 * ObligationDataTypeValidator.
 */
using CsvHelper.Configuration.Attributes;
using FluentValidation.Results;
using CALRAZO.Protocols.Helpers;
using CALRAZO.Protocols.Validation;
using CALRAZO.Protocols.Dormelia_3_0.Resources;
using CALRAZO.Protocols.Dormelia_3_0.Validation;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace CALRAZO.Protocols.Dormelia_3_0.Entity.DataTypes
{
    public class ObligationDataType : ObligationBaseDataType, IBaseDataType
    {
        static ObligationDataType()
        {
            Dictionary<Expression<System.Func<ObligationDataType, object>>, int> columnToPropertyMap
                = new Dictionary<Expression<System.Func<ObligationDataType, object>>, int>();

            // Inherited fields are mapped through this type's own lambdas: Currency 9, Arrears 10,
            // Debt 11, then the four dates at 12–15, Type 16 and Title 17.
            columnToPropertyMap.Add(p => p.Currency, 9);
            columnToPropertyMap.Add(p => p.Arrears, 10);
            columnToPropertyMap.Add(p => p.Debt, 11);
            columnToPropertyMap.Add(p => p.PaymentDate, 12);
            columnToPropertyMap.Add(p => p.Objections, 13);
            columnToPropertyMap.Add(p => p.Proceedings, 14);
            columnToPropertyMap.Add(p => p.CallSent, 15);
            columnToPropertyMap.Add(p => p.Type, 16);
            columnToPropertyMap.Add(p => p.Title, 17);

            ColumnToPropertyMap = columnToPropertyMap;
        }

        /// <summary>
        /// Unlike the other data types, the setter is protected, so derived classes can also assign
        /// this shared static map.
        /// </summary>
        public static Dictionary<Expression<System.Func<ObligationDataType, object>>, int> ColumnToPropertyMap { get; protected set; }

        [Name("DOCUMENTTITLE")]
        public string Title { get; set; }

        [Name("TYPE")]
        public string Type { get; set; }

        /// <summary>
        /// Always returns an empty list; field checks are left to Validate.
        /// </summary>
        public IEnumerable<ValidationDetail> ParseLines(string[] columnValues)
        {
            EntityHelpers.SetProperties(this, ColumnToPropertyMap, columnValues);

            return new List<ValidationDetail>();
        }

        public FluentValidation.Results.ValidationResult Validate()
        {
            return new ObligationDataTypeValidator().Validate(this);
        }

        public IEnumerable<string> ToStringCollection()
        {
            return EntityHelpers.EntityToStringCollection(ColumnToPropertyMap, this);
        }

        public ValidationDetail GetValidationError(ValidationFailure validationFailure, int lineNumber)
        {
            return ValidationDetail.GetValidationError(ColumnToPropertyMap, ValidationErrors.ResourceManager, Fields.ResourceManager, validationFailure, lineNumber);
        }
    }
}
