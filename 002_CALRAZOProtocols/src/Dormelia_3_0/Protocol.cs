using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using CALRAZO.Protocols.Validation;
using CALRAZO.Protocols.Dormelia_3_0.Converters.Solnonix;
using CALRAZO.Protocols.Dormelia_3_0.Entity;
using SolnonixOutput = CALRAZO.Protocols.Solnonix_3_1.Schema.Output.SolnonixOutput;

namespace CALRAZO.Protocols.Dormelia_3_0
{
    /// <summary>
    /// CSV protocol for DORMELIA 3.0: main-code lines, each followed by its sub-code lines,
    /// converted to and from Solnonix 3.1 information-management orders. In an output file the
    /// Id of a main line is the number of the input line that it answers.
    /// </summary>
    public class Protocol : CsvProtocol, IProtocol
    {
        private static readonly Dictionary<string, OperationTypeEnum> _operationTypes = new Dictionary<string, OperationTypeEnum>
        {
            { MainCode.AddCase, OperationTypeEnum.AddCase },
            { MainCode.UpdateCase, OperationTypeEnum.UpdateCase },
            { MainCode.RemoveCase, OperationTypeEnum.RemoveCase },
            { MainCode.SuspendCase, OperationTypeEnum.SuspendCase },
            { MainCode.UnsuspendCase, OperationTypeEnum.UnsuspendCase },
            { MainCode.AddObligation, OperationTypeEnum.AddCaseObligation },
            { MainCode.UpdateObligation, OperationTypeEnum.UpdateCaseObligation },
            { MainCode.RemoveObligation, OperationTypeEnum.RemoveCaseObligation },
            { MainCode.SuspendObligation, OperationTypeEnum.SuspendCaseObligation },
            { MainCode.UnsuspendObligation, OperationTypeEnum.UnsuspendCaseObligation },
            { MainCode.Notification, OperationTypeEnum.SendNotification }
        };

        private readonly Reader _reader;

        public Protocol(IDictionary<string, string> parameters)
            : base(parameters, new ProtocolInfo("DORMELIA", "3.0", "csv"))
        {
            _reader = new Reader(Separator, StartLine, StartColumn);
        }

        /// <summary>
        /// An order whose lines read without errors is then checked with its data and sub-orders;
        /// a data type that has no data class gives an error of its main line.
        /// </summary>
        public ValidationResult ValidateInput(TextReader input)
        {
            var result = new ValidationResult();
            foreach (Order order in _reader.Read(input))
            {
                if (order.IsValid)
                {
                    try
                    {
                        order.ParseData();
                        order.Validate();
                    }
                    catch (NotSupportedException ex)
                    {
                        result.Add(new ValidationDetail(ex.Message, SeverityType.Error, order.LineNumber));
                    }
                }
                AddErrors(result, order);
            }
            return result;
        }

        public ValidationResult ValidateOutput(TextReader output)
        {
            throw new NotSupportedException();
        }

        public void ConvertInputToSolnonix(TextReader input, TextWriter output)
        {
            Order[] orders = _reader.Read(input).ToArray();
            foreach (Order order in orders)
            {
                order.ParseData();
            }
            new XmlProtocolSerializer().Serialize(output, new InputConverter().ToSolnonix(orders));
        }

        /// <summary>
        /// Writes StartLine blank lines, then each order's line and its sub-orders' lines between
        /// the empty start and additional columns.
        /// </summary>
        public void ConvertSolnonixToOutput(TextReader input, TextWriter output)
        {
            Order[] orders = new OutputConverter().ToDormelia(new XmlProtocolSerializer().Deserialize<SolnonixOutput>(input));
            for (int i = 0; i < StartLine; i++)
            {
                output.WriteLine();
            }
            foreach (Order order in orders)
            {
                order.CreateLine();
                WriteLines(output, order);
            }
        }

        /// <summary>
        /// True when there is at least one order and every line has a known code, data type and
        /// extensions, and every sub-code line follows a main line.
        /// </summary>
        public bool CanRead(TextReader inputStream)
        {
            try
            {
                List<Order> orders = _reader.Read(inputStream);
                return orders.Count > 0 && orders.All(o => o.IsValid);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Counts the main lines and lists one operation per main code; other codes give no
        /// operation.
        /// </summary>
        public override ProtocolReport GetInputProtocolReport(TextReader reader)
        {
            List<Order> orders = _reader.Read(reader);
            return new ProtocolReport(orders.Count) { Operations = orders.Select(GetOperationInfo).ToArray() };
        }

        /// <summary>
        /// Status "S" counts as success and "E" as failure.
        /// </summary>
        public override ProtocolReport GetOutputProtocolReport(TextReader reader)
        {
            List<Order> orders = _reader.Read(reader);
            return new ProtocolReport(orders.Count, orders.Count(o => o.Status == "S"), orders.Count(o => o.Status == "E"));
        }

        /// <summary>
        /// The input lines, each main line with its sub-lines, whose line number an output line of
        /// status "E" names in its Id.
        /// </summary>
        public string GetRepeatFile(TextReader input, TextReader output)
        {
            var failedLines = new HashSet<string>(_reader.Read(output).Where(o => o.Status == "E").Select(o => o.Id));
            var result = new StringBuilder();
            foreach (Order order in _reader.Read(input).Where(o => failedLines.Contains(o.LineNumber.ToString(CultureInfo.InvariantCulture))))
            {
                foreach (Order line in new[] { order }.Concat(order.SubOrders))
                {
                    result.AppendLine(string.Join(Separator.ToString(CultureInfo.InvariantCulture), line.Line));
                }
            }
            return result.ToString().TrimEnd(Environment.NewLine.ToCharArray());
        }

        private void WriteLines(TextWriter writer, Order order)
        {
            writer.WriteLine(string.Join(Separator.ToString(CultureInfo.InvariantCulture), StartColumns.Concat(order.Line).Concat(AdditionalColumns)));
            order.SubOrders.ForEach(subOrder => WriteLines(writer, subOrder));
        }

        private static void AddErrors(ValidationResult result, Order order)
        {
            order.Errors.ForEach(result.Add);
            order.SubOrders.ForEach(subOrder => AddErrors(result, subOrder));
        }

        private static OperationInfo GetOperationInfo(Order order)
        {
            OperationTypeEnum operationType;
            if (order.Code == null || !_operationTypes.TryGetValue(order.Code, out operationType))
            {
                return null;
            }
            return new OperationInfo { OperationType = operationType, OperationTypeString = order.Code, Id = order.Id };
        }
    }
}
