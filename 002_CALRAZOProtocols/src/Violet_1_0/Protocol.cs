/*
 * Implements the VIOLET 1.0 CSV protocol for monitoring rows. One Reader reads both input and
 * result files; from them Protocol builds reports, writes input rows back out, and rebuilds the
 * input rows whose results failed. During DeserializeInput the reader raises validation errors,
 * and an event handler gathers them into _validationResult. That field is replaced on each
 * DeserializeInput call, so ValidateInput returns only the latest read's errors. Separator,
 * StartLine, StartColumn, StartColumns and AdditionalColumns come from the base class, which
 * builds them from the constructor parameters.
 */
using FluentValidation;
using CALRAZO.Protocols.Helpers;
using CALRAZO.Protocols.Logging;
using CALRAZO.Protocols.Protocols;
using CALRAZO.Protocols.Readers;
using CALRAZO.Protocols.Validation;
using CALRAZO.Protocols.Violet_1_0.Entity;
using CALRAZO.Protocols.Violet_1_0.Entity.Validation;
using CALRAZO.Protocols.Violet_1_0.Resources;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using ValidationException = CALRAZO.Protocols.Exceptions.ValidationException;

namespace CALRAZO.Protocols.Violet_1_0
{
    public class Protocol : CsvProtocol<InputMonitoring, OutputMonitoring, Monitoring>, IProtocolGeneric<List<InputMonitoring>, List<OutputMonitoring>>
    {
        /// <summary>
        /// Holds the errors from the most recent DeserializeInput call; it is filled only by
        /// ReaderOnValidationErrorEvent.
        /// </summary>
        private ValidationResult _validationResult;

        private static readonly ILog _log = LogProvider.GetLogger(MethodBase.GetCurrentMethod().DeclaringType, "System.Object");

        private Reader _reader;

        /// <summary>
        /// A null parameter dictionary is passed to the base, which decides the defaults.
        /// </summary>
        public Protocol()
            : this(null)
        {
        }

        public Protocol(IDictionary<string, string> parameters)
            : base(parameters, new ProtocolInfo("VIOLET", "1.0", "csv"))
        {
            // The base constructor has already run at this point, so the reader is built with the
            // separator and start positions taken from the parameters.
            _reader = new Reader(Separator, StartLine, StartColumn);
        }

        /// <summary>
        /// If the reader throws a ValidationException, it is logged as a warning and not rethrown.
        /// The result still holds every error collected before the throw.
        /// </summary>
        public ValidationResult ValidateInput(TextReader input)
        {
            try
            {
                DeserializeInput(input, true);
            }
            catch (ValidationException ex)
            {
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

        public override ProtocolReport GetInputProtocolReport(TextReader reader)
        {
            // A null reader gives a null report, not an exception.
            if (reader == null) return null;

            var inputMonitoring = DeserializeInput(reader, true);
            return new ProtocolReport(inputMonitoring.Count)
            {
                Operations = inputMonitoring.Select(order => order.GetOperationInfo()).ToArray()
            };
        }

        public override ProtocolReport GetOutputProtocolReport(TextReader reader)
        {
            if (reader == null) return null;

            var outputMonitoring = DeserializeOutput(reader, true);
            // Rows with a Status other than "1" or "0" count only toward the total. For example,
            // five rows with three "1", one "0" and one empty give 5, 3 and 1.
            return new ProtocolReport(outputMonitoring.Count, outputMonitoring.Count(o => o.Monitoring.Status == StatusCode.Success), outputMonitoring.Count(o => o.Monitoring.Status == StatusCode.Error));
        }

        /// <summary>
        /// Pairs rows by position: output row i belongs to input row i. The input must therefore
        /// have at least as many rows as the output.
        /// </summary>
        public string GetRepeatFile(TextReader input, TextReader output)
        {
            if (input == null || output == null) return null;

            var inputMonitoring = DeserializeInput(input, false);
            var outputMonitoring = DeserializeOutput(output, false);
            var stringBldr = new StringBuilder();

            for (int i = 0; i < outputMonitoring.Count; i++)
            {
                if (outputMonitoring[i].Monitoring.Status == StatusCode.Error)
                {
                    // The failed row's original input columns are written unchanged, joined with
                    // the protocol separator, one row per line.
                    stringBldr.AppendLine(string.Join(Separator.ToString(CultureInfo.InvariantCulture), inputMonitoring[i].Line));
                }
            }

            // The trailing line break is trimmed, so the last repeated row does not end in an
            // empty line.
            return stringBldr.ToString().TrimEnd(System.Environment.NewLine.ToCharArray());
        }

        public List<InputMonitoring> DeserializeInput(TextReader input, bool validate)
        {
            // A fresh result before reading keeps errors from earlier calls out of this one.
            _validationResult = new ValidationResult();
            // Removing the handler before adding it keeps it attached exactly once across repeated
            // calls, so each error is recorded once.
            _reader.ValidationErrorEvent -= ReaderOnValidationErrorEvent;
            _reader.ValidationErrorEvent += ReaderOnValidationErrorEvent;
            var inputMonitoring = _reader.Read(input);
            return inputMonitoring.ToList();
        }        

        public List<OutputMonitoring> DeserializeOutput(TextReader output, bool validate)
        {
            return _reader.ReadOutput(output);
        }

        public void SerializeInput(TextWriter writer, List<InputMonitoring> input)
        {
            if (writer == null) throw new ArgumentNullException(nameof(writer));
            // An empty list is rejected with the same exception as a null one.
            if (input == null || input.Count == 0) throw new ArgumentNullException(nameof(input));

            // StartLine blank lines come first, so the rows begin where the reader expects them
            // when the written CSV is read back.
            for (int i = 0; i < StartLine; i++)
            {
                writer.WriteLine();
            }

            for (int i = 0; i < input.Count; i++)
            {
                var monitoring = input[i];
                SerializeInputItem(writer, monitoring);

                // Line breaks go only between rows, so the written CSV has no trailing newline.
                if (i < input.Count - 1) writer.WriteLine();
            }
        }

        public override void SerializeInputItem(TextWriter writer, InputMonitoring inputItem)
        {
            var propertyValue = inputItem.CreateLine();
            // The fixed StartColumns come first, then the ten monitoring values in column order,
            // then AdditionalColumns.
            var values = StartColumns.Concat(propertyValue).Concat(AdditionalColumns);
            var line = string.Join(Separator.ToString(CultureInfo.InvariantCulture), values);
            writer.Write(line);
        }

        public void SerializeOutput(TextWriter writer, List<OutputMonitoring> output)
        {
            SerializeOutput(writer, output, _reader);
        }

        public List<OutputMonitoring> CreateOutput(List<InputMonitoring> input, string generator)
        {
            // Produces one empty result per input row, in the same order, so the row positions
            // line up with the pairing in GetRepeatFile.
            return input.Select(x => new OutputMonitoring() {Monitoring = new Monitoring()}).ToList();
        }

        #region Events

        /// <summary>
        /// Called by the reader for each validation error found during DeserializeInput.
        /// </summary>
        private void ReaderOnValidationErrorEvent(object sender, ValidationEventArgs validationEventArgs)
        {
            _validationResult.Add(validationEventArgs.Detail);
        }

        #endregion
    }
}
