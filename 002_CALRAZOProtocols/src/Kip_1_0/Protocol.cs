using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using CALRAZO.Protocols.Exceptions;
using CALRAZO.Protocols.Kip_1_0.Converters.Solnonix;
using CALRAZO.Protocols.Kip_1_0.Entity;
using CALRAZO.Protocols.Kip_1_0.Entity.DataTypes;
using CALRAZO.Protocols.Kip_1_0.Resources;
using CALRAZO.Protocols.Validation;
using FluentValidation.Results;
using SolnonixOutput = CALRAZO.Protocols.Solnonix_3_1.Schema.Output.SolnonixOutput;
using ValidationResult = CALRAZO.Protocols.Validation.ValidationResult;

namespace CALRAZO.Protocols.Kip_1_0
{
    // Inside the namespace, so that GetValidationData is Kip's own.
    using CALRAZO.Protocols.Kip_1_0.Validation;

    /// <summary>
    /// CSV protocol for KIP 1.0: one numbered order a line (01 add, 02 update, 03 suspend,
    /// 04 unsuspend, 05 remove) about a consumer and an obligation, converted to and from
    /// Solnonix 3.1. An output line answers the input line at the same place.
    /// </summary>
    public class Protocol : CsvProtocol, IProtocol
    {
        private static readonly OrderBaseValidator _baseValidator = new OrderBaseValidator();
        private static readonly OrderValidator _validator = new OrderValidator();

        private readonly Reader _reader;

        public Protocol(IDictionary<string, string> parameters)
            : base(parameters, new ProtocolInfo("KIP", "1.0", "csv"))
        {
            _reader = new Reader(Separator, StartLine, StartColumn);
        }

        /// <summary>
        /// Each line is checked by OrderBaseValidator; one that passes has its data read and is
        /// checked by OrderValidator. A data or subject type that has no data class gives an error
        /// of its line.
        /// </summary>
        public ValidationResult ValidateInput(TextReader input)
        {
            var result = new ValidationResult();
            foreach (KeyValuePair<int, string[]> line in _reader.ReadLines(input))
            {
                try
                {
                    InputOrder order = InputOrder.Parse(line.Value, line.Key);
                    List<ValidationFailure> failures = _baseValidator.Validate(order).Errors.ToList();
                    if (failures.Count == 0)
                    {
                        order.ParseData();
                        failures = _validator.Validate(order).Errors.ToList();
                    }
                    failures.ForEach(failure => result.Add(GetValidationError(failure, line.Key)));
                }
                catch (ValidationException ex)
                {
                    ex.ValidationResult.Details.ForEach(result.Add);
                }
                catch (NotSupportedException ex)
                {
                    result.Add(new ValidationDetail(ex.Message, SeverityType.Error, line.Key));
                }
            }
            return result;
        }

        public ValidationResult ValidateOutput(TextReader output)
        {
            throw new NotSupportedException();
        }

        public void ConvertInputToSolnonix(TextReader input, TextWriter output)
        {
            List<InputOrder> orders = _reader.Read(input);
            orders.ForEach(order => order.ParseData());
            new XmlProtocolSerializer().Serialize(output, new InputConverter().ToEntity(orders));
        }

        /// <summary>
        /// Writes StartLine blank lines, then one line a response between the empty start and
        /// additional columns.
        /// </summary>
        public void ConvertSolnonixToOutput(TextReader input, TextWriter output)
        {
            List<OutputOrder> orders = new OutputConverter().FromEntity(new XmlProtocolSerializer().Deserialize<SolnonixOutput>(input));
            for (int i = 0; i < StartLine; i++)
            {
                output.WriteLine();
            }
            foreach (OutputOrder order in orders)
            {
                output.WriteLine(string.Join(Separator.ToString(CultureInfo.InvariantCulture), StartColumns.Concat(order.GenerateLine()).Concat(AdditionalColumns)));
            }
        }

        /// <summary>
        /// True when there is at least one line and OrderBaseValidator accepts every line.
        /// </summary>
        public bool CanRead(TextReader inputStream)
        {
            try
            {
                List<InputOrder> orders = _reader.Read(inputStream);
                return orders.Count > 0 && orders.All(order => _baseValidator.Validate(order).IsValid);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Counts the lines and lists one operation a line; an unknown code gives no operation.
        /// </summary>
        public override ProtocolReport GetInputProtocolReport(TextReader reader)
        {
            List<InputOrder> orders = _reader.Read(reader);
            orders.ForEach(order => order.ParseData());
            return new ProtocolReport(orders.Count) { Operations = orders.Select(order => order.GetOperationInfo()).ToArray() };
        }

        public override ProtocolReport GetOutputProtocolReport(TextReader reader)
        {
            List<OutputOrder> orders = _reader.ReadOutput(reader);
            return new ProtocolReport(orders.Count, orders.Count(o => o.StatusCode == StatusCode.Success), orders.Count(o => o.StatusCode == StatusCode.Error));
        }

        /// <summary>
        /// The input lines whose output line, at the same place, has the error status.
        /// </summary>
        public string GetRepeatFile(TextReader input, TextReader output)
        {
            List<InputOrder> inputOrders = _reader.Read(input);
            List<OutputOrder> outputOrders = _reader.ReadOutput(output);
            var result = new StringBuilder();
            for (int i = 0; i < outputOrders.Count; i++)
            {
                if (outputOrders[i].StatusCode == StatusCode.Error)
                {
                    result.AppendLine(string.Join(Separator.ToString(CultureInfo.InvariantCulture), inputOrders[i].Line));
                }
            }
            return result.ToString().TrimEnd(Environment.NewLine.ToCharArray());
        }

        /// <summary>
        /// The ValidationErrors text of the failure's key, with the Fields name of its property;
        /// a property of the subject or data type object is found in that object's columns.
        /// </summary>
        private static ValidationDetail GetValidationError(ValidationFailure failure, int lineNumber)
        {
            ValidationData validationData = failure.GetValidationData();
            string[] path = failure.PropertyName.Split('.');
            int columnNumber = path.Length == 1
                ? EntityHelpers.GetColumnNumber(InputOrder.ColumnToPropertyMap, path[0])
                : path[0] == nameof(InputOrder.SubjectTypeObject)
                    ? EntityHelpers.GetColumnNumber(ConsumerDataType.ColumnToPropertyMap, path[1])
                    : EntityHelpers.GetColumnNumber(ObligationDataType.ColumnToPropertyMap, path[1]);
            string message = string.Format(ValidationErrors.ResourceManager.GetString(validationData.ResourceKey), Fields.ResourceManager.GetString(failure.PropertyName));
            return new ValidationDetail(message, validationData.Severity, lineNumber, columnNumber);
        }
    }
}
