/*
 * Implements the WARREN 1.0 CSV protocol on top of a reader that parses input and output files
 * into WaitingRoomCase arrays. The deserialize methods delegate to the reader, and validation
 * errors raised through the reader's event build up in _validationResult, which ValidateInput
 * returns. The serialize methods first write StartLine blank lines. Each case then becomes one
 * separated line, padded with StartColumn empty leading fields and AdditionalColumnsCount empty
 * trailing fields, and the last line gets no newline. Output serialization also merges in the
 * reader's comment lines, and GetRepeatFile pairs input and output cases by index.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using CALRAZO.Protocols.Exceptions;
using CALRAZO.Protocols.Logging;
using CALRAZO.Protocols.Readers;
using CALRAZO.Protocols.Validation;
using CALRAZO.Protocols.Warren_1_0.Entity;

namespace CALRAZO.Protocols.Warren_1_0
{
    public class Protocol : CsvProtocol<InputWaitingRoomCase, OutputWaitingRoomCase, WaitingRoomCase>, IProtocolGeneric<InputWaitingRoomCase, OutputWaitingRoomCase>
    {
        /// <summary>
        /// Static logger for this type, used only to log the validation exception caught in
        /// ValidateInput.
        /// </summary>
        private static readonly ILog _log = LogProvider.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        private readonly IProtocolReader<WaitingRoomCase, WaitingRoomCase, WaitingRoomCase> _reader;
        /// <summary>
        /// Replaced by each DeserializeInput call and filled by ReaderOnValidationErrorEvent; it
        /// stays null until the first such call.
        /// </summary>
        private ValidationResult _validationResult;

        public Protocol() : this(null, null)
        { }

        public Protocol(IDictionary<string, string> parameters, IProtocolReader<WaitingRoomCase, WaitingRoomCase, WaitingRoomCase> reader)
            : base(parameters, new ProtocolInfo("WARREN", "1.0", "csv"))
        {
            // Without an injected reader, a Reader is built from the separator, start line and
            // start column exposed by the base class.
            if (reader == null)
                _reader = new Reader(Separator, StartLine, StartColumn);
            else
                _reader = reader;
        }

        public ValidationResult ValidateInput(TextReader input)
        {
            // Any earlier DeserializeInput on this instance leaves a result here, including one
            // run by GetRepeatFile, and that result is returned without reading the input again.
            if (_validationResult != null)
                return _validationResult;

            // A ValidationException from reading is only logged, and the errors already reported
            // through the event are still returned.
            try
            {
                DeserializeInput(input, true);
            }
            catch (ValidationException e)
            {
                _log.Warn(e.Message);
            }

            return _validationResult;
        }

        public ValidationResult ValidateOutput(TextReader output)
        {
            // Output validation and both conversions are not supported by this protocol and always
            // throw.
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

        /// <summary>
        /// Result i answers input case i; the failed cases' lines are written back as they were
        /// read, without start columns. Null when either file is missing.
        /// </summary>
        public string GetRepeatFile(TextReader input, TextReader output)
        {
            if (input == null || output == null)
                return null;

            var inputCases = DeserializeInput(input, false).Cases;
            var outputCases = DeserializeOutput(output, false).Cases;
            var repeatFile = new StringBuilder();
            for (var i = 0; i < outputCases.Length; i++)
            {
                // An output case at index i with Error status selects input case i, whose Line
                // values are joined with the separator into one line.
                if (outputCases[i].Status == StatusCode.Error)
                {
                    repeatFile.AppendLine(string.Join(Separator.ToString(CultureInfo.InvariantCulture), inputCases[i].Line));
                }
            }

            // Trailing newline characters are trimmed so the text does not end with a line break;
            // when no case failed, the result is an empty string.
            return repeatFile.ToString().TrimEnd(Environment.NewLine.ToCharArray());
        }

        /// <exception cref="InputReadException"></exception>
        /// <exception cref="ValidationException"></exception>
        public InputWaitingRoomCase DeserializeInput(TextReader input, bool validate)
        {
            // A new result replaces the previous one on every call, so errors from an earlier read
            // do not carry over.
            _validationResult = new ValidationResult();
            _reader.ValidationErrorEvent += ReaderOnValidationErrorEvent;

            // Parsing is left to the reader, and the validation errors it finds arrive through
            // ReaderOnValidationErrorEvent rather than in the return value.
            var cases = _reader.Read(input);
            return new InputWaitingRoomCase()
            {
                Cases = cases,
            };
        }

        public override ProtocolReport GetOutputProtocolReport(TextReader reader)
        {
            if (reader == null)
                return null;

            var cases = DeserializeOutput(reader, validate: true);
            var waitingRoomCases = cases.Cases.ToList();

            // Counts all cases, the cases with Status "1" and the cases with Status "0"; a case
            // with any other status is counted only in the total.
            return new ProtocolReport(waitingRoomCases.Count, waitingRoomCases.Count(c => c.Status == "1"), waitingRoomCases.Count(c => c.Status == "0"));
        }

        /// <exception cref="OutputReadException"></exception>
        /// <exception cref="ValidationException"></exception>
        public OutputWaitingRoomCase DeserializeOutput(TextReader output, bool validate)
        {
            // Materialized into an array so that Cases can be indexed, as GetRepeatFile does.
            var cases = _reader.ReadOutput(output);
            return new OutputWaitingRoomCase()
            {
                Cases = cases.ToArray(),
            };
        }

        public void SerializeInput(TextWriter writer, InputWaitingRoomCase input)
        {
            if (writer == null)
                throw new ArgumentNullException(nameof(writer));

            // An empty case array is rejected with the same ArgumentNullException as a null one.
            if (input == null || input.Cases == null || !input.Cases.Any())
                throw new ArgumentNullException(nameof(input));

            for (var i = 0; i < StartLine; i++)
            {
                writer.WriteLine();
            }

            // For example, StartColumn 2, AdditionalColumnsCount 1, separator ';' and a case line
            // ["a","b"] give ";;a;b;".
            var startColumns = new string[StartColumn];
            for (var i = 0; i < startColumns.Length; i++)
            {
                startColumns[i] = string.Empty;
            }

            var additionalColumns = new string[AdditionalColumnsCount];
            for (var i = 0; i < additionalColumns.Length; i++)
            {
                additionalColumns[i] = string.Empty;
            }

            for (var th = 0; th < input.Cases.Length; th++)
            {
                var waitingRoomCase = input.Cases[th];

                var lineValues = new List<string>(startColumns);
                lineValues.AddRange(waitingRoomCase.CreateLine());
                lineValues.AddRange(additionalColumns);

                // The last case is written without a line break, so the file does not end with a
                // newline.
                if (th == input.Cases.Length - 1)
                {
                    writer.Write(string.Join(Separator.ToString(CultureInfo.InvariantCulture), lineValues.ToArray()));
                }
                else
                {
                    writer.WriteLine(string.Join(Separator.ToString(CultureInfo.InvariantCulture), lineValues.ToArray()));
                }
            }
        }

        public void SerializeOutput(TextWriter writer, OutputWaitingRoomCase output)
        {
            if (writer == null)
                throw new ArgumentNullException(nameof(writer));

            if (output == null)
                throw new ArgumentNullException(nameof(output));

            // Lines are built in memory first so that comment lines can be merged in before
            // anything reaches writer.
            var outputBuilder = new StringBuilder();
            var outputWriter = new StringWriter(outputBuilder);
            SerlializeOutputWithoutCommentLine(outputWriter, output.Cases.ToList());

            // RemoveEmptyEntries also drops the StartLine blank lines written by the helper, so
            // the comment lines merge by their place among the data lines; the blank lines are
            // written again in front of them.
            var orderLines = outputBuilder.ToString().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries).ToList();
            // orderLines itself is what gets written afterwards, so the merge must take effect on
            // this list.
            _reader.MergeWithCommentLines(orderLines);

            // The blank lines removed by the split are written again here, ahead of the merged
            // lines.
            for (var i = 0; i < StartLine; i++)
            {
                writer.WriteLine();
            }

            for (var i = 0; i < orderLines.Count; i++)
            {
                if (i == orderLines.Count - 1)
                {
                    writer.Write(orderLines[i]);
                }
                else
                {
                    writer.WriteLine(orderLines[i]);
                }
            }
        }

        private void SerlializeOutputWithoutCommentLine(TextWriter writer, List<WaitingRoomCase> output)
        {
            // An empty list throws ArgumentNullException, so an output with no cases cannot be
            // serialized.
            if (output.Count == 0)
            {
                throw new ArgumentNullException(nameof(output));
            }

            for (var i = 0; i < StartLine; i++)
            {
                writer.WriteLine();
            }

            var startColumns = new string[StartColumn];
            for (var i = 0; i < startColumns.Length; i++)
            {
                startColumns[i] = string.Empty;
            }

            var additionalColumns = new string[AdditionalColumnsCount];
            for (var i = 0; i < additionalColumns.Length; i++)
            {
                additionalColumns[i] = string.Empty;
            }

            foreach (var s in output)
            {
                var listOfOrderLines = new List<string[]>();

                // A case that implements IOrderLine writes one line even if it also implements
                // IOrderMultipleLines; a case that implements neither writes nothing.
                if (s is IOrderLine singleOrderLine)
                {
                    listOfOrderLines.Add(singleOrderLine.CreateLine());
                }
                else if (s is IOrderMultipleLines multipleOrderLine)
                {
                    listOfOrderLines.AddRange(multipleOrderLine.CreateLines());
                }

                listOfOrderLines.ForEach(orderLine => { JoinAndWriteLine(writer, startColumns, additionalColumns, orderLine); });
            }
        }

        public OutputWaitingRoomCase CreateOutput(InputWaitingRoomCase input, string generator)
        {
            // A null input gives a null output.
            if (input == null)
                return null;

            // The input's Cases are passed straight through as the output's cases.
            return new OutputWaitingRoomCase
            {
                Cases = input.Cases
            };
        }

		private void JoinAndWriteLine(TextWriter writer, string[] startColumns, string[] additionalColumns, string[] orderLine)
		{
			var separator = Separator.ToString(CultureInfo.InvariantCulture);

			var lineValues = new List<string>();
			lineValues.AddRange(startColumns);
			lineValues.AddRange(orderLine);
			lineValues.AddRange(additionalColumns);

			// Separator characters are removed from each value so that no value splits into extra
			// columns; for example, "a;b" with ';' becomes "ab". Null values stay null, and
			// string.Join writes them as empty fields.
			var safeLines = lineValues.Select(k => k?.Replace(separator, string.Empty)).ToArray();

			// Line breaks become spaces so each row stays on one physical line, and "\r\n" is
			// replaced first so that it yields one space, not two.
			var str = string.Join(separator, safeLines).Replace("\r\n", " ").Replace("\r", " ").Replace("\n", " ");

			// Here every line ends with a newline; SerializeOutput splits these lines again before
			// writing.
			writer.WriteLine(str);
		}

        private void ReaderOnValidationErrorEvent(object sender, ValidationEventArgs validationEventArgs)
        {
            // Each detail the reader raises is added to the current result created by
            // DeserializeInput.
            _validationResult.Add(validationEventArgs.Detail);
        }
    }
}
