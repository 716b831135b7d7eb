/*
 * Holds a consumer (debtor) record of a Dormelia line, with all fields as strings, and maps it to
 * and from positional column values. A static dictionary, built once in the static constructor and
 * shared by all instances, ties each property to a column index from 9 to 23. ParseLines,
 * ToStringCollection and GetValidationError all read that same map, so changing an index changes
 * parsing, output and error reporting together. The CsvHelper Name attributes give header names
 * separately from these indices.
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
    public class ConsumerDataType : IBaseDataType
    {
        static ConsumerDataType()
        {
            Dictionary<Expression<System.Func<ConsumerDataType, object>>, int> columnToPropertyMap
                = new Dictionary<Expression<System.Func<ConsumerDataType, object>>, int>();

            // The number, not the order of the Add calls, fixes the column: FirstName is column 9
            // and AddressForMailLine4 is column 23. The postal address columns (16–19) come before
            // the mail address columns (20–23).
            columnToPropertyMap.Add(p => p.FirstName, 9);
            columnToPropertyMap.Add(p => p.SecondName, 10);
            columnToPropertyMap.Add(p => p.Surname, 11);
            columnToPropertyMap.Add(p => p.IdentityNumberType, 12);
            columnToPropertyMap.Add(p => p.IdentityNumberValue, 13);
            columnToPropertyMap.Add(p => p.DocumentNumberType, 14);
            columnToPropertyMap.Add(p => p.DocumentNumberValue, 15);
            columnToPropertyMap.Add(p => p.AddressLine1, 16);
            columnToPropertyMap.Add(p => p.AddressLine2, 17);
            columnToPropertyMap.Add(p => p.AddressLine3, 18);
            columnToPropertyMap.Add(p => p.AddressLine4, 19);
            columnToPropertyMap.Add(p => p.AddressForMailLine1, 20);
            columnToPropertyMap.Add(p => p.AddressForMailLine2, 21);
            columnToPropertyMap.Add(p => p.AddressForMailLine3, 22);
            columnToPropertyMap.Add(p => p.AddressForMailLine4, 23);

            ColumnToPropertyMap = columnToPropertyMap;
        }

        /// <summary>
        /// The setter is private, so the map is assigned only by the static constructor.
        /// </summary>
        public static Dictionary<Expression<System.Func<ConsumerDataType, object>>, int> ColumnToPropertyMap { get; private set; }

        /// <summary>
        /// Header names do not follow property names. AddressForMailLine1 is "ADDRLINE1" while
        /// AddressLine1 is "ULADDRLINE1", and IdentityNumberType is "ID" while DocumentNumberType
        /// is "IDENTITYTYPE".
        /// </summary>
        [Name("ADDRLINE1")]
        public string AddressForMailLine1 { get; set; }

        [Name("ADDRLINE2")]
        public string AddressForMailLine2 { get; set; }

        [Name("ADDRLINE3")]
        public string AddressForMailLine3 { get; set; }

        [Name("ADDRLINE4")]
        public string AddressForMailLine4 { get; set; }

        [Name("ULADDRLINE1")]
        public string AddressLine1 { get; set; }

        [Name("ULADDRLINE2")]
        public string AddressLine2 { get; set; }

        [Name("ULADDRLINE3")]
        public string AddressLine3 { get; set; }

        [Name("ULADDRLINE4")]
        public string AddressLine4 { get; set; }

        [Name("IDENTITYTYPE")]
        public string DocumentNumberType { get; set; }

        [Name("IDENTITYVALUE")]
        public string DocumentNumberValue { get; set; }

        [Name("FIRSTNAME")]
        public string FirstName { get; set; }

        [Name("ID")]
        public string IdentityNumberType { get; set; }

        [Name("IDENTITYRECORDID")]
        public string IdentityNumberValue { get; set; }

        [Name("SECONDNAME")]
        public string SecondName { get; set; }

        [Name("SURNAME")]
        public string Surname { get; set; }

        /// <summary>
        /// Properties are filled from columnValues through the map. The returned list is always
        /// empty, so no parsing problems are reported here, and checks happen only in Validate.
        /// </summary>
        public IEnumerable<ValidationDetail> ParseLines(string[] columnValues)
        {
            EntityHelpers.SetProperties(this, ColumnToPropertyMap, columnValues);

            return new List<ValidationDetail>();
        }

        /// <summary>
        /// A new validator is created on each call.
        /// </summary>
        public FluentValidation.Results.ValidationResult Validate()
        {
            return new ConsumerDataTypeValidator().Validate(this);
        }

        public IEnumerable<string> ToStringCollection()
        {
            return EntityHelpers.EntityToStringCollection(ColumnToPropertyMap, this);
        }

        /// <summary>
        /// Turns a FluentValidation failure into a ValidationDetail for the given line. It uses the
        /// column map and the error and field resource managers to describe the failed property.
        /// </summary>
        public ValidationDetail GetValidationError(ValidationFailure validationFailure, int lineNumber)
        {
            return ValidationDetail.GetValidationError(ColumnToPropertyMap, ValidationErrors.ResourceManager, Fields.ResourceManager, validationFailure, lineNumber);
        }
    }
}
