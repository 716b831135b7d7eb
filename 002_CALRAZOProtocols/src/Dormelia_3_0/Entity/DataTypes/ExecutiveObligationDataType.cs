/*
 * Holds an executive obligation record of a Dormelia line. It inherits the shared amount and date
 * fields from ObligationBaseDataType and adds type, signature, deciding authority and the date of
 * the executive title. The static column map covers columns 9–19. ParseLines, ToStringCollection
 * and GetValidationError all use that map, and Validate runs ExecutiveObligationDataTypeValidator.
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
    public class ExecutiveObligationDataType : ObligationBaseDataType, IBaseDataType
    {
        static ExecutiveObligationDataType()
        {
            Dictionary<Expression<System.Func<ExecutiveObligationDataType, object>>, int> columnToPropertyMap
                = new Dictionary<Expression<System.Func<ExecutiveObligationDataType, object>>, int>();

            // Columns 9–16 match ObligationDataType. Columns 17–19 hold Signature,
            // DecidingAuthority and the title date, where ObligationDataType has Title at 17.
            columnToPropertyMap.Add(p => p.Currency, 9);
            columnToPropertyMap.Add(p => p.Arrears, 10);
            columnToPropertyMap.Add(p => p.Debt, 11);
            columnToPropertyMap.Add(p => p.PaymentDate, 12);
            columnToPropertyMap.Add(p => p.Objections, 13);
            columnToPropertyMap.Add(p => p.Proceedings, 14);
            columnToPropertyMap.Add(p => p.CallSent, 15);
            columnToPropertyMap.Add(p => p.Type, 16);
            columnToPropertyMap.Add(p => p.Signature, 17);
            columnToPropertyMap.Add(p => p.DecidingAuthority, 18);
            columnToPropertyMap.Add(p => p.DateOfWriteTheTitleOfExecutive, 19);

            ColumnToPropertyMap = columnToPropertyMap;
        }

        public static Dictionary<Expression<System.Func<ExecutiveObligationDataType, object>>, int> ColumnToPropertyMap { get; private set; }

        /// <summary>
        /// Type shares the "TYPE" header with ObligationDataType.Type.
        /// </summary>
        [Name("TYPE")]
        public string Type { get; set; }

        [Name("DATE_ID")]
        public string DateOfWriteTheTitleOfExecutive { get; set; }

        [Name("SIGNAUTHORITY")]
        public string DecidingAuthority { get; set; }

        [Name("SIGN")]
        public string Signature { get; set; }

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
            return new ExecutiveObligationDataTypeValidator().Validate(this);
        }

        public IEnumerable<string> ToStringCollection()
        {
            return EntityHelpers.EntityToStringCollection(ColumnToPropertyMap, this);
        }

        /// <summary>
        /// Failures are located through this type's own map, so inherited fields report the columns
        /// given here.
        /// </summary>
        public ValidationDetail GetValidationError(ValidationFailure validationFailure, int lineNumber)
        {
            return ValidationDetail.GetValidationError(ColumnToPropertyMap, ValidationErrors.ResourceManager, Fields.ResourceManager, validationFailure, lineNumber);
        }
    }
}
