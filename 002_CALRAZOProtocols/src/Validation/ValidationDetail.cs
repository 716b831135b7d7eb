/*
 * Describes one validation finding: a message, a severity, and a line and column, where -1 marks
 * an unknown position. Details come either from XML schema exceptions through Create or from
 * FluentValidation failures through GetValidationError. GetValidationError maps the failed
 * property to a column and formats a localized message.
 */
using System;
using System.Collections.Generic;
using System.Resources;
using System.Xml.Schema;
using FluentValidation.Results;
using CALRAZO.Protocols.Helpers;

namespace CALRAZO.Protocols.Validation
{
    public class ValidationDetail
    {
        public ValidationDetail(string mesage)
            : this(mesage, SeverityType.Error, -1, -1)
        {
        }

        public ValidationDetail(string mesage, SeverityType severity)
            : this(mesage, severity, -1, -1)
        {
        }

        public ValidationDetail(string mesage, SeverityType severity, int lineNumber)
            : this(mesage, severity, lineNumber, -1)
        {
        }

        public ValidationDetail(string mesage, int lineNumber)
            : this(mesage, SeverityType.Error, lineNumber, -1)
        {
        }

        /// <summary>
        /// Every shorter constructor chains here. Severity defaults to Error, and line and column
        /// default to -1. Only a null message is rejected; an empty message is allowed.
        /// </summary>
        public ValidationDetail(string mesage, SeverityType severity, int lineNumber, int columnNumber)
        {
            if (mesage == null)
            {
                throw new ArgumentNullException(nameof(mesage));
            }

            this.Message = mesage;
            this.LineNumber = lineNumber;
            this.ColumnNumber = columnNumber;
            this.Severity = severity;
        }

        public int LineNumber { get; set; }

        public int ColumnNumber { get; set; }

        public string Message { get; set; }

        public SeverityType Severity { get; set; }

        public override string ToString()
        {
            return string.Format("Linia: {0}; Kolumna: {1}; Komunikat: {2}", LineNumber, ColumnNumber, Message);
        }

        public static ValidationDetail Create(XmlSchemaException schemaException)
        {
            // Line and position are taken as the schema exception reports them, and the position
            // becomes the column.
            return new ValidationDetail(schemaException.Message, SeverityType.Error, schemaException.LineNumber, schemaException.LinePosition);
        }

        /// <summary>
        /// Builds a detail from a FluentValidation failure. The column comes from the expression
        /// map by property name, and the message template comes from resourceManager by the
        /// failure's resource key. The template's {0} placeholder is filled with the field's
        /// display name, looked up in fields by property name. The failure is expected to carry
        /// ValidationData as custom state, as set by WithResKey or WithValidationData; otherwise
        /// reading its key fails.
        /// </summary>
        public static ValidationDetail GetValidationError<TDest>(Dictionary<System.Linq.Expressions.Expression<Func<TDest, object>>, int> columnToPropertyMap, ResourceManager resourceManager, ResourceManager fields, ValidationFailure validationFailure, int lineNumber)
        {
            int columnNumber = EntityHelpers.GetColumnNumber<TDest>(columnToPropertyMap, validationFailure.PropertyName);
            ValidationData validationData = validationFailure.GetValidationData();
            return new ValidationDetail(string.Format(resourceManager.GetString(validationData.ResourceKey), fields.GetString(validationFailure.PropertyName)), validationData.Severity, lineNumber, columnNumber);
        }
    }
}
