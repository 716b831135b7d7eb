/*
 * Reads LORBETEC 3.0 CSV order files through one shared Reader and collects the validation errors
 * that Reader raises. It also builds order counts, per-order operation summaries and a file of
 * failed rows for resubmission. DeserializeInput replaces the shared validation result and hooks
 * the Reader's error event before each read, so ValidateInput returns only the errors of its own
 * pass. Output rows are read by the same Reader and are matched to input rows by position. Writing
 * puts StartLine blank lines first, then places the base class's StartColumns and
 * AdditionalColumns cells around each row. Output validation and Solnonix conversion throw
 * NotSupportedException.
 */
using System.Linq;

namespace CALRAZO.Protocols.Lorbetec_3_0
{
    /// <summary>
    /// CSV protocol for LORBETEC 3.0 that validates and summarises files and rebuilds failed rows;
    /// conversion to and from Solnonix is not supported.
    /// </summary>
    public class Protocol : CsvProtocol<Entity.InputOrder, Entity.OutputOrder, Entity.Order>,
        IProtocolGeneric<System.Collections.Generic.List<Entity.InputOrder>, System.Collections.Generic.List<Entity.OutputOrder>>,
        IProtocol
    {
        /// <summary>
        /// Built once from the base class's Separator, StartLine and StartColumn and reused for
        /// every read, so its error event subscription stays in place between calls.
        /// </summary>
        private readonly Reader _reader;

        /// <summary>
        /// Filled by ReaderOnValidationErrorEvent during a read, and replaced by a new empty result
        /// at the start of each DeserializeInput call.
        /// </summary>
        private Validation.ValidationResult _validationResult;

        public Protocol()
            : this(null)
        {
        }

        public Protocol(System.Collections.Generic.IDictionary<string, string> parameters)
            : base(parameters, new ProtocolInfo("LORBETEC", "3.0", "csv"))
        {
            // The base constructor has already turned the parameters into Separator, StartLine and
            // StartColumn, so the Reader is built with the configured values.
            _reader = new Reader(Separator, StartLine, StartColumn);
        }

        public Validation.ValidationResult ValidateInput(System.IO.TextReader input)
        {
            // Runs a full read only to fire validation events; the parsed orders are thrown away.
            try
            {
                DeserializeInput(input, true);
            }
            catch (Exceptions.ValidationException ex)
            {
                // A ValidationException stops the read but is only logged as a warning, so the
                // errors gathered up to that point are still returned.
                Logging.LogExtensions.Warn(_log, ex.Message);
            }
            return _validationResult;
        }

        public Validation.ValidationResult ValidateOutput(System.IO.TextReader output)
        {
            throw new System.NotSupportedException();
        }

        public void ConvertInputToSolnonix(System.IO.TextReader input, System.IO.TextWriter output)
        {
            throw new System.NotSupportedException();
        }

        public void ConvertSolnonixToOutput(System.IO.TextReader input, System.IO.TextWriter output)
        {
            throw new System.NotSupportedException();
        }

        public bool CanRead(System.IO.TextReader inputStream)
        {
            return _reader.CanRead(inputStream);
        }

        /// <summary>
        /// Returns null for a null reader; otherwise it returns the count of input orders and one
        /// operation summary per order, in file order.
        /// </summary>
        public override ProtocolReport GetInputProtocolReport(System.IO.TextReader reader)
        {
            if (reader == null)
            {
                return null;
            }

            System.Collections.Generic.List<Entity.InputOrder> input = DeserializeInput(reader, true);
            return new ProtocolReport(input.Count, null, null)
            {
                Operations = input.Select(order => order.GetOperationInfo()).ToArray()
            };
        }

        public override ProtocolReport GetOutputProtocolReport(System.IO.TextReader reader)
        {
            if (reader == null)
            {
                return null;
            }

            System.Collections.Generic.List<Entity.OutputOrder> output = DeserializeOutput(reader, true);
            // The arguments are the total, the count of status "1" and the count of status "0";
            // any other status counts only toward the total. For statuses 1, 0, 0 and 2 these are
            // 4, 1 and 2.
            return new ProtocolReport(output.Count, output.Count(o => o.Order.Status == "1"),
                output.Count(o => o.Order.Status == "0"));
        }

        public string GetRepeatFile(System.IO.TextReader input, System.IO.TextReader output)
        {
            if (input == null || output == null)
            {
                return null;
            }

            // Output row i is taken to answer input row i, so the input must hold at least as many
            // rows as the output.
            System.Collections.Generic.List<Entity.InputOrder> inputOrders = DeserializeInput(input, false);
            System.Collections.Generic.List<Entity.OutputOrder> outputOrders = DeserializeOutput(output, false);
            var result = new System.Text.StringBuilder();
            for (int i = 0; i < outputOrders.Count; i++)
            {
                // Only rows with status "0" are copied back, with their original fields joined by
                // the configured separator.
                if (outputOrders[i].Order.Status == "0")
                {
                    result.AppendLine(string.Join(Separator.ToString(System.Globalization.CultureInfo.InvariantCulture),
                        inputOrders[i].Line));
                }
            }

            // TrimEnd strips every trailing carriage return and line feed, so there is no final
            // line break. With failed rows at indexes 1 and 3 the result holds two lines; with no
            // failures it is an empty string.
            return result.ToString().TrimEnd(System.Environment.NewLine.ToCharArray());
        }

        /// <summary>
        /// Unsubscribing before subscribing keeps a single handler across repeated calls, so no
        /// error is recorded twice. ToList enumerates the whole read here, so every error event has
        /// fired before the method returns.
        /// </summary>
        public System.Collections.Generic.List<Entity.InputOrder> DeserializeInput(System.IO.TextReader input, bool validate)
        {
            _validationResult = new Validation.ValidationResult();
            _reader.ValidationErrorEvent -= ReaderOnValidationErrorEvent;
            _reader.ValidationErrorEvent += ReaderOnValidationErrorEvent;
            return _reader.Read(input).ToList();
        }

        public System.Collections.Generic.List<Entity.OutputOrder> DeserializeOutput(System.IO.TextReader output, bool validate)
        {
            // Leaves _validationResult untouched, so reading output keeps the last input
            // validation result.
            return _reader.ReadOutput(output);
        }

        public void SerializeInput(System.IO.TextWriter writer, System.Collections.Generic.List<Entity.InputOrder> input)
        {
            if (writer == null)
            {
                throw new System.ArgumentNullException(nameof(writer));
            }

            // An empty list is rejected with the same ArgumentNullException as a null one.
            if (input == null || input.Count == 0)
            {
                throw new System.ArgumentNullException(nameof(input));
            }

            // Writes StartLine blank lines to fill the rows that come before StartLine.
            for (int i = 0; i < StartLine; i++)
            {
                writer.WriteLine();
            }

            var startColumns = new string[StartColumn];
            for (int i = 0; i < startColumns.Length; i++)
            {
                startColumns[i] = string.Empty;
            }

            var additionalColumns = new string[AdditionalColumnsCount];
            for (int i = 0; i < additionalColumns.Length; i++)
            {
                additionalColumns[i] = string.Empty;
            }

            for (int i = 0; i < input.Count; i++)
            {
                Entity.InputOrder inputOrder = input[i];
                SerializeInputItem(writer, inputOrder);
                // Line breaks go only between orders, so the written file has no trailing newline.
                if (i < input.Count - 1)
                {
                    writer.WriteLine();
                }
            }
        }

        public override void SerializeInputItem(System.IO.TextWriter writer, Entity.InputOrder inputItem)
        {
            string[] values = inputItem.CreateLine();
            // Each row is the StartColumns cells, then the order's own values, then the
            // AdditionalColumns cells. With separator ';', StartColumns holding one empty string,
            // values a and b, and no additional columns, the line is ";a;b".
            System.Collections.Generic.IEnumerable<string> allValues = StartColumns.Concat(values).Concat(AdditionalColumns);
            string line = string.Join(Separator.ToString(System.Globalization.CultureInfo.InvariantCulture), allValues);
            writer.Write(line);
        }

        public void SerializeOutput(System.IO.TextWriter writer, System.Collections.Generic.List<Entity.OutputOrder> output)
        {
            SerializeOutput(writer, output, _reader);
        }

        public System.Collections.Generic.List<Entity.OutputOrder> CreateOutput(System.Collections.Generic.List<Entity.InputOrder> input, string generator)
        {
            // Produces one blank OutputOrder, each with a new Order and Summary, per input order,
            // keeping the index pairing that GetRepeatFile relies on.
            return input.Select(x => new Entity.OutputOrder
            {
                Order = new Entity.Order(),
                Summary = new Entity.Summary()
            }).ToList();
        }

        private void ReaderOnValidationErrorEvent(object sender, Validation.ValidationEventArgs validationEventArgs)
        {
            // Appends each reported detail to the current result in the order the Reader raises
            // them.
            _validationResult.Add(validationEventArgs.Detail);
        }

        /// <summary>
        /// One logger for the class, named after the declaring type found by reflection;
        /// ValidateInput writes its warnings here.
        /// </summary>
        private static readonly Logging.ILog _log = Logging.LogProvider.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
    }
}
