/*
 * Reads and writes the NEAL CSV format: the shared Reader turns text into Order rows, Deserialize
 * splits them into groups of consecutive related rows, and each group becomes an InputOrder or
 * OutputOrder. Validation findings collect in _validationResult from two sources, the reader's
 * error event and each InputOrder's own Validate, and DeserializeInput throws once anything was
 * collected. Writing pads StartLine empty lines and emits each order as one separator-joined line
 * framed by StartColumns and AdditionalColumns. Reports and the repeat file deserialize first,
 * then count statuses or copy back input groups whose matching output has status "0".
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using FluentValidation;
using CALRAZO.Protocols.Exceptions;
using CALRAZO.Protocols.Helpers;
using CALRAZO.Protocols.Logging;
using CALRAZO.Protocols.Neal_1_0.Entity;
using CALRAZO.Protocols.Neal_1_0.Entity.Validation;
using CALRAZO.Protocols.Readers;
using CALRAZO.Protocols.Validation;
using ValidationException = CALRAZO.Protocols.Exceptions.ValidationException;

namespace CALRAZO.Protocols.Neal_1_0
{
    /// <summary>
    /// Represents NEAL protocol.
    /// </summary>
    public class Protocol : CsvProtocol<InputOrder, OutputOrder, InputOrderValidator>,
        IProtocolGeneric<List<InputOrder>, List<OutputOrder>>
    {
        /// <summary>
        /// Logger for this class; it is used only to record the validation failures that
        /// ValidateInput swallows.
        /// </summary>
        private static readonly ILog _log = LogProvider.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Codes whose consecutive rows may be merged into one group by First; a row with any other
        /// code always starts its own group.
        /// </summary>
        private static readonly string[] OrderCodesToGroup = {"1", "2"};

        private readonly IValidator<InputOrder> _inputOrderValidator;

        private readonly IValidator<Order> _orderValidator;

        private readonly Reader _reader;

        /// <summary>
        /// Findings of the current DeserializeInput call, or null when validation is off, which
        /// makes ReaderOnValidationErrorEvent drop reader errors. It is replaced on every call, so
        /// ValidateInput returns the result of its own pass.
        /// </summary>
        private ValidationResult _validationResult;

        /// <summary>
        /// Creates new instance of <see cref="Protocol"/>.
        /// </summary>
        public Protocol() : this(null, new InputOrderValidator(), new OrderValidator())
        {
        }

        /// <summary>
        /// Creates new instance of <see cref="Protocol"/>.
        /// </summary>
        /// <param name="parameters">Protocol's definition parameters.</param>
        public Protocol(IDictionary<string, string> parameters) : this(parameters, new InputOrderValidator(),
            new OrderValidator())
        {
        }

        /// <summary>
        /// Creates new instance of <see cref="Protocol"/>.
        /// </summary>
        /// <param name="parameters">Protocol's definition parameters.</param>
        /// <param name="inputOrderValidator"></param>
        /// <param name="orderValidator"></param>
        public Protocol(IDictionary<string, string> parameters, IValidator<InputOrder> inputOrderValidator,
            IValidator<Order> orderValidator) : base(parameters, new ProtocolInfo("NEAL", "1.0", "csv"))
        {
            // Both validators are required, while parameters may be null, as the parameterless
            // constructor passes.
            if (inputOrderValidator == null) throw new ArgumentNullException(nameof(inputOrderValidator));
            if (orderValidator == null) throw new ArgumentNullException(nameof(orderValidator));

            // Separator, StartLine and StartColumn come from the base class, whose constructor has
            // already run by this point.
            _reader = new Reader(Separator, StartLine, StartColumn);
            // Reader errors reach _validationResult through this handler rather than through a
            // return value.
            _reader.ValidationErrorEvent += ReaderOnValidationErrorEvent;

            _inputOrderValidator = inputOrderValidator;
            _orderValidator = orderValidator;
        }

        public override ProtocolReport GetInputProtocolReport(TextReader reader)
        {
            // A null reader yields null instead of an exception.
            if (reader == null) return null;

            // Validation is on, so input with any finding throws ValidationException here instead
            // of producing a report.
            List<InputOrder> orders = DeserializeInput(reader, true);

            // The count is of order groups, not CSV lines; for example, two adjacent rows with
            // code "1" and the same CaseId count as one.
            ProtocolReport protocolReport = new ProtocolReport(orders.Count, null, null);

            List<OperationInfo> commands = new List<OperationInfo>();
            foreach (InputOrder order in orders)
            {
                commands.Add(order.GetOperationInfo());
            }

            protocolReport.Operations = commands.ToArray();

            return protocolReport;
        }

        public override ProtocolReport GetOutputProtocolReport(TextReader reader)
        {
            if (reader == null) return null;

            List<OutputOrder> orders = DeserializeOutput(reader, true);

            // Groups with Status "1" and "0" are counted separately; a group with any other status
            // counts only in the total.
            return new ProtocolReport(orders.Count, orders.Count(o => o.Status == "1"), orders.Count(o => o.Status == "0"));
        }

        public string GetRepeatFile(TextReader input, TextReader output)
        {
            if(input == null || output == null) return null;

            // Both files are read without validation and paired by position: output group i is
            // matched to input group i, so both must yield groups in the same order and the input
            // needs at least as many groups.
            List<InputOrder> inputOrders = DeserializeInput(input, false);

            List<OutputOrder> outputOrders = DeserializeOutput(output, false);
            StringBuilder sb = new StringBuilder();
            for (int count = 0; count < outputOrders.Count; count++)
            {
                // Only groups with status "0" are repeated; each row of the matching input group
                // is written back as read, without StartColumns or AdditionalColumns.
                if (outputOrders[count].Status != "0")
                    continue;

                foreach (Order order in inputOrders[count].Orders)
                {
                    sb.AppendLine(string.Join(Separator.ToString(CultureInfo.InvariantCulture), order.Line));
                }

            }

            // Removes every trailing carriage return and line feed, so the text ends with the last
            // row.
            return sb.ToString().TrimEnd(Environment.NewLine.ToCharArray());
        }

        public ValidationResult ValidateInput(TextReader input)
        {
            try
            {
                // The returned list is discarded; only the effect on _validationResult matters
                // here.
                DeserializeInput(input, true);
            }
            catch (ValidationException ex)
            {
                // The exception is logged and swallowed, and the caller learns of findings from
                // the returned result, which is empty but not null for clean input.
                _log.Warn(ex.Message);
            }

            return _validationResult;
        }

        public ValidationResult ValidateOutput(TextReader output)
        {
            throw new NotSupportedException();
        }

        public void ConvertInputToSolnonix(TextReader input, TextWriter output)
        {
            throw new NotSupportedException();
        }

        public void ConvertSolnonixToOutput(TextReader input, TextWriter output)
        {
            throw new NotSupportedException();
        }

        public bool CanRead(TextReader inputStream)
        {
            return _reader.CanRead(inputStream);
        }

        public List<InputOrder> DeserializeInput(TextReader input, bool validate)
        {
            // This must be set before the groups below are enumerated, because Deserialize is lazy
            // and the reader raises its error events during that enumeration.
            _validationResult = validate ? new ValidationResult() : null;

            IEnumerable<Order[]> orderGroups = Deserialize(_reader, input);
            List<InputOrder> inputOrders = new List<InputOrder>();
            foreach (Order[] orders in orderGroups)
            {
                InputOrder inputOrder = new InputOrder{Orders = orders};
                inputOrders.Add(inputOrder);

                if (validate)
                {
                    // Entity checks run per group with both validators, after all of the reader's
                    // own checks, since the reader reads every row before the first group is
                    // yielded.
                    foreach (ValidationDetail validationDetail in inputOrder.Validate(_reader.ColumnToPropertyMap, _inputOrderValidator, _orderValidator))
                    {
                        _validationResult.Add(validationDetail);
                    }
                }
            }

            // Any detail throws, even one that leaves IsValid true.
            if (_validationResult != null && (!_validationResult.IsValid || _validationResult.Details.Count > 0))
                throw new ValidationException(_validationResult);

            return inputOrders;
        }

        public List<OutputOrder> DeserializeOutput(TextReader output, bool validate)
        {
            IEnumerable<Order[]> orderGroups = Deserialize(_reader, output);
            return orderGroups.Select(o => new OutputOrder { Orders = o }).ToList();
        }

        public void SerializeInput(TextWriter writer, List<InputOrder> input)
        {
            Serialize(writer, input.Select(i => i.Orders).ToList());
        }

        public void SerializeOutput(TextWriter writer, List<OutputOrder> output)
        {
            StringBuilder contents = new StringBuilder();
            // Rendered into a buffer first so the lines can be merged with the reader's comment
            // lines before anything reaches writer.
            Serialize(new StringWriter(contents), output.Select(o => o.Orders).ToList());
            // Empty lines, including the StartLine padding, are dropped before the comment lines
            // are merged back in; the padding is written again in front of them.
            List<string> protocolLines = contents.ToString().Split(new[] {Environment.NewLine},
                StringSplitOptions.RemoveEmptyEntries).ToList();

            // The list is written out afterwards, so the merged comment lines must end up in
            // protocolLines itself.
            _reader.MergeWithCommentLines(protocolLines);
            for (int i = 0; i < StartLine; i++)
                writer.WriteLine();
            protocolLines.ForEach(x => { writer.WriteLine(x); });
        }

        public void Serialize(TextWriter writer, List<Order[]> orderGroups)
        {
            if (writer == null) throw new ArgumentNullException(nameof(writer));
            if (orderGroups == null) throw new ArgumentNullException(nameof(orderGroups));

            // Pads StartLine empty lines ahead of the first group; for example, StartLine 2 gives
            // two blank lines.
            for (int i = 0; i < StartLine; i++)
                writer.WriteLine();

            for (int i = 0; i < orderGroups.Count; i++)
            {
                // Each group is wrapped in an InputOrder only to reuse SerializeInputItem.
                InputOrder inputOrder = new InputOrder
                {
                    Orders = orderGroups[i]
                };

                SerializeInputItem(writer, inputOrder);
                // SerializeInputItem ends its last row without a newline, so a break is added only
                // between groups and the output has no trailing line break.
                if (i < orderGroups.Count - 1) writer.WriteLine();
            }
        }

        public override void SerializeInputItem(TextWriter writer, InputOrder inputItem)
        {
            for (int i = 0; i < inputItem.Orders.Length; i++)
            {
                Order order = inputItem.Orders[i];

                // Line is read only after CreateLine has run on this order.
                order.CreateLine();

                // Example: with separator ';', StartColumns {"H"}, Line {"1","X"} and no
                // AdditionalColumns, the row becomes "H;1;X".
                IEnumerable<string> parts = StartColumns.Concat(order.Line).Concat(AdditionalColumns);
                string line = string.Join(Separator.ToString(CultureInfo.InvariantCulture), parts);

                // The last row of a group gets no line break; the caller decides what follows it.
                if (i == inputItem.Orders.Length - 1)
                    writer.Write(line);
                else
                    writer.WriteLine(line);
            }
        }

        public List<OutputOrder> CreateOutput(List<InputOrder> input, string generator)
        {
            // One OutputOrder per input order, each holding a new array of the same length whose
            // entries are all null.
            return input.Select(x => new OutputOrder
                {
                    Orders = new Order[x.Orders.Length]
                })
                .ToList();
        }

        private IEnumerable<Order[]> Deserialize(Reader reader, TextReader input)
        {
            // All rows are read at once on the first enumeration, so every reader error event
            // fires before the first group is yielded.
            Order[] orders = reader.Read(input);
            // Empty input yields no groups.
            if (orders.Length > 0)
            {
                List<Order> group = null;

                for (int i = 0; i < orders.Length; i++)
                {
                    Order currentOrder = orders[i];
                    Order first = null;

                    // Only the group being built is searched, so matching rows separated by
                    // another group end up in different groups.
                    if (group != null && group.Count > 0)
                    {
                        first = First(group, currentOrder);
                    }

                    // Example: rows with (code, CaseId) of (1,"X"), (1,"X"), (2,"X"), (1,"Y") give
                    // groups [1,1], [2], [1]. The second row joins the first, the third finds no
                    // code 2 in its group, and the fourth finds no code 1 in [2].
                    if (first == null)
                    {
                        if (group != null)
                            yield return group.ToArray();

                        group = new List<Order>()
                        {
                            currentOrder
                        };
                    }
                    else
                    {
                        group.Add(currentOrder);
                    }
                }

                // Flushes the last group, which the loop itself never yields.
                if (group != null)
                    yield return group.ToArray();
            }
        }

        private Order First(List<Order> order, Order currentOrder)
        {
            // Only the first row in the group with the same code is compared below, and codes
            // outside OrderCodesToGroup never match.
            Order first = order.FirstOrDefault(o => o.Code == currentOrder.Code && OrderCodesToGroup.Contains(o.Code));
            if (first == null)
                return first;

            // Without a CaseId, rows match only if the earlier row also lacks one and their Debtor
            // values are equal under ==; with a CaseId, the two CaseId strings must be equal.
            if (string.IsNullOrEmpty(currentOrder.CaseId))
            {
                first = string.IsNullOrEmpty(first.CaseId) && first.Debtor == currentOrder.Debtor ? first : null;
            }
            else
            {
                first = Equals(first.CaseId, currentOrder.CaseId) ? first : null;
            }

            return first;
        }
        
        private void ReaderOnValidationErrorEvent(object sender, ValidationEventArgs validationEventArgs)
        {
            // The null-conditional drops reader errors when DeserializeInput runs without
            // validation.
            _validationResult?.Add(validationEventArgs.Detail);
        }
    }
}
