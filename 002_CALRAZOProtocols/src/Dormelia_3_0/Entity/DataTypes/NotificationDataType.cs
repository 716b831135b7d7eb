/*
 * Holds a notification record of a Dormelia line: recipient address, contacts, name and role, all
 * as strings. The static column map places these in columns 9–17. The same map drives ParseLines,
 * ToStringCollection and the column lookup in GetValidationError, so reordering entries there
 * changes all three. Validate runs NotificationDataTypeValidator on a fresh validator instance.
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
    public class NotificationDataType : IBaseDataType
    {
        static NotificationDataType()
        {
            Dictionary<Expression<System.Func<NotificationDataType, object>>, int> columnToPropertyMap
                = new Dictionary<Expression<System.Func<NotificationDataType, object>>, int>();

            // Address lines take columns 9–12, Email 13, FullName 14, Role 15, Phone 16 and
            // ContactEmail 17.
            columnToPropertyMap.Add(p => p.AddressLine1, 9);
            columnToPropertyMap.Add(p => p.AddressLine2, 10);
            columnToPropertyMap.Add(p => p.AddressLine3, 11);
            columnToPropertyMap.Add(p => p.AddressLine4, 12);
            columnToPropertyMap.Add(p => p.Email, 13);
            columnToPropertyMap.Add(p => p.FullName, 14);
            columnToPropertyMap.Add(p => p.Role, 15);
            columnToPropertyMap.Add(p => p.Phone, 16);
            columnToPropertyMap.Add(p => p.ContactEmail, 17);

            ColumnToPropertyMap = columnToPropertyMap;
        }

        /// <summary>
        /// The setter is private, so the map is assigned only by the static constructor.
        /// </summary>
        public static Dictionary<Expression<System.Func<NotificationDataType, object>>, int> ColumnToPropertyMap { get; private set; }

        [Name("ULADDRLINE1")]
        public string AddressLine1 { get; set; }

        [Name("ULADDRLINE2")]
        public string AddressLine2 { get; set; }

        [Name("ULADDRLINE3")]
        public string AddressLine3 { get; set; }

        [Name("ULADDRLINE4")]
        public string AddressLine4 { get; set; }

        /// <summary>
        /// ContactEmail is read from and written to the "POSTTEXT" header, not an email-named one,
        /// and it is a separate column from Email.
        /// </summary>
        [Name("POSTTEXT")]
        public string ContactEmail { get; set; }

        [Name("EMAIL")]
        public string Email { get; set; }

        [Name("FULLNAME")]
        public string FullName { get; set; }

        [Name("PHONE")]
        public string Phone { get; set; }

        [Name("ROLE")]
        public string Role { get; set; }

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
            return new NotificationDataTypeValidator().Validate(this);
        }

        public IEnumerable<string> ToStringCollection()
        {
            return EntityHelpers.EntityToStringCollection(ColumnToPropertyMap, this);
        }

        /// <summary>
        /// Uses the notification map and the error and field resource managers to build the detail
        /// for the given line number.
        /// </summary>
        public ValidationDetail GetValidationError(ValidationFailure validationFailure, int lineNumber)
        {
            return ValidationDetail.GetValidationError(ColumnToPropertyMap, ValidationErrors.ResourceManager, Fields.ResourceManager, validationFailure, lineNumber);
        }
    }
}
