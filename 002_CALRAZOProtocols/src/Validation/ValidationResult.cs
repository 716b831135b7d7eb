/*
 * Collects validation details from schema checks and rule checks and derives overall validity from
 * their severities.
 */
using System.Xml.Schema;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace CALRAZO.Protocols.Validation
{
    public class ValidationResult
    {
        public ValidationResult()
        {
            this.Details = new List<ValidationDetail>();
        }

        /// <summary>
        /// Only Error and Fatal details make the result invalid. Any other severity leaves it
        /// valid, and an empty list is valid.
        /// </summary>
        public bool IsValid => !Details.Any(d => ((d.Severity == SeverityType.Error) || (d.Severity == SeverityType.Fatal)));

        public List<ValidationDetail> Details { get; private set; }

        public void Add(ValidationDetail detail)
        {
            Details.Add(detail);
        }

        public void Add(XmlSchemaException error)
        {
            // Turns a schema exception into an Error detail that keeps its line and position.
            Add(ValidationDetail.Create(error));
        }

        public override string ToString()
        {
            StringBuilder result = new StringBuilder();
            foreach (ValidationDetail detail in Details)
            {
                // Lists every detail one per line, including details that do not affect IsValid.
                result.AppendLine($"Line: {detail.LineNumber}, position: {detail.ColumnNumber}, detail: {detail.Message}");
            }
            return result.ToString();
        }
    }
}
