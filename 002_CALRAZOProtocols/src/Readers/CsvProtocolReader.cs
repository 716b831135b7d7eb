using CALRAZO.Protocols.Helpers;
using CALRAZO.Protocols.Protocols;
using CALRAZO.Protocols.Validation;
using FluentValidation;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Resources;
using ValidationException = CALRAZO.Protocols.Exceptions.ValidationException;

namespace CALRAZO.Protocols.Readers
{
    /// <summary>
    /// Reads the lines of a CSV protocol into entities. The first StartLine lines are skipped, blank
    /// lines are ignored, lines starting with '#' are comment lines that are kept to be merged into
    /// the output, and the first StartColumn columns of a line are dropped before it is parsed. Line
    /// numbers are 1-based lines of the file.
    /// </summary>
    public class CsvProtocolReader<TInput, TOutput, TValidator> : IProtocolReader<TInput, TOutput, TValidator>
        where TInput : class, IOrderEntity<TValidator>
        where TOutput : class
        where TValidator : class, new()
    {
        private const string CommentPrefix = "#";

        private readonly IValidator<TValidator> _validator;
        private readonly IValidator<TValidator> _baseValidator;
        private readonly IOverallValidator<TInput> _overallValidator;
        private readonly int _startLine;
        private readonly int _startColumn;
        private readonly char _separator;
        private readonly IOrderParser<TInput> _inputParser;
        private readonly ResourceManager _validationErrors;
        private readonly ResourceManager _fields;
        private readonly IOrderParser<TOutput> _outputParser;
        private readonly ICommentLineContainer _commentLines;

        /// <summary>
        /// validator checks each line that is read; baseValidator (the code alone) decides CanRead;
        /// overallValidator, which may be null, checks all the lines together.
        /// </summary>
        public CsvProtocolReader(IValidator<TValidator> validator, IValidator<TValidator> baseValidator, IOverallValidator<TInput> overallValidator,
            int startLine, int startColumn, char separator, IOrderParser<TInput> inputParser, ResourceManager validationErrors,
            ResourceManager fields, IOrderParser<TOutput> outputParser, ICommentLineContainer commentLines)
        {
            _validator = validator ?? throw new ArgumentNullException(nameof(validator));
            _baseValidator = baseValidator ?? throw new ArgumentNullException(nameof(baseValidator));
            _overallValidator = overallValidator;
            _startLine = startLine;
            _startColumn = startColumn;
            _separator = separator;
            _inputParser = inputParser ?? throw new ArgumentNullException(nameof(inputParser));
            _validationErrors = validationErrors ?? throw new ArgumentNullException(nameof(validationErrors));
            _fields = fields ?? throw new ArgumentNullException(nameof(fields));
            _outputParser = outputParser ?? throw new ArgumentNullException(nameof(outputParser));
            _commentLines = commentLines ?? throw new ArgumentNullException(nameof(commentLines));
            IsValid = true;
        }

        public event EventHandler<ValidationEventArgs> ValidationErrorEvent;

        public IDictionary<string, int> ColumnToPropertyMap { get; protected set; }

        /// <summary>
        /// False once an error was raised during the last Read.
        /// </summary>
        public bool IsValid { get; private set; }

        /// <summary>
        /// True when the text has at least one line and the base validator accepts every line.
        /// </summary>
        public bool CanRead(TextReader textReader)
        {
            try
            {
                List<TInput> items = ReadLines(textReader, _inputParser, false).Select(l => l.Value).ToList();
                return items.Count > 0 && items.All(item => _baseValidator.Validate(item.GetOrderEntity()).IsValid);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Validates each line and then all the lines together, raising ValidationErrorEvent for
        /// each failure. A line that can't be parsed raises its error and stops the read with a
        /// ValidationException.
        /// </summary>
        public TInput[] Read(TextReader textReader)
        {
            IsValid = true;
            var items = new List<TInput>();
            foreach (KeyValuePair<int, TInput> line in ReadLines(textReader, _inputParser, true))
            {
                TInput item = line.Value;
                items.Add(item);
                foreach (FluentValidation.Results.ValidationFailure failure in _validator.Validate(item.GetOrderEntity()).Errors)
                {
                    OnValidationErrorEvent(new ValidationEventArgs(ValidationHelpers.GetValidationError(ColumnToPropertyMap, _validationErrors, _fields, failure, line.Key)));
                }
            }

            if (_overallValidator != null)
            {
                foreach (KeyValuePair<TInput, OverallValidationFailure> failure in _overallValidator.Validate(items))
                {
                    // The line number is the order's identifier, as in the operations of the input
                    // report.
                    int lineNumber = failure.Key.GetNumberLine();
                    string message = string.Format(_validationErrors.GetString(failure.Value.ResourceKey), lineNumber.ToString(CultureInfo.InvariantCulture));
                    OnValidationErrorEvent(new ValidationEventArgs(new ValidationDetail(message, failure.Value.Severity, lineNumber)));
                }
            }

            return items.ToArray();
        }

        public List<TOutput> ReadOutput(TextReader textReader)
        {
            return ReadLines(textReader, _outputParser, true).Select(l => l.Value).ToList();
        }

        public void OnValidationErrorEvent(ValidationEventArgs e)
        {
            if (e.Detail.Severity == SeverityType.Error || e.Detail.Severity == SeverityType.Fatal)
            {
                IsValid = false;
            }
            ValidationErrorEvent?.Invoke(this, e);
        }

        /// <summary>
        /// The map of the validated entity itself, without prefixes.
        /// </summary>
        public void RegisterColumnToPropertyMap()
        {
            ColumnToPropertyMap = EntityHelpers.CreateColumnToPropertyMap(((IOrderEntity<TValidator>)new TValidator()).CreateColumnToPropertyMap(), string.Empty);
        }

        public void MergeWithCommentLines(List<string> lines)
        {
            _commentLines.Merge(lines);
        }

        /// <summary>
        /// Parsed lines by line number. While reading, a comment line is stored under its place
        /// among the non-blank lines, which is where Merge puts it back into the written lines.
        /// </summary>
        private List<KeyValuePair<int, T>> ReadLines<T>(TextReader textReader, IOrderParser<T> parser, bool reading) where T : class
        {
            if (textReader == null)
                throw new ArgumentNullException(nameof(textReader));

            var result = new List<KeyValuePair<int, T>>();
            int lineNumber = 0;
            int place = 0;
            string line;
            while ((line = textReader.ReadLine()) != null)
            {
                lineNumber++;
                if (lineNumber <= _startLine || string.IsNullOrWhiteSpace(line))
                    continue;

                if (line.StartsWith(CommentPrefix, StringComparison.Ordinal))
                {
                    if (reading)
                        _commentLines.Store(place, line);
                }
                else
                {
                    string[] columns = line.Split(_separator).Skip(_startColumn).ToArray();
                    T item;
                    try
                    {
                        item = parser.Parse(columns, lineNumber);
                    }
                    catch (Exception ex)
                    {
                        var validationResult = new ValidationResult();
                        validationResult.Add(new ValidationDetail(ex.Message, SeverityType.Error, lineNumber));
                        if (reading)
                            OnValidationErrorEvent(new ValidationEventArgs(validationResult.Details[0]));
                        throw new ValidationException(validationResult);
                    }
                    result.Add(new KeyValuePair<int, T>(lineNumber, item));
                }
                place++;
            }
            return result;
        }
    }
}
