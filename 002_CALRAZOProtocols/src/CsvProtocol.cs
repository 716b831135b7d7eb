/*
 * Reads settings for a delimited text format from a name-to-value dictionary and writes output
 * records as separator-joined lines. The non-generic base parses the settings: separator, blank
 * lines before the data, empty leading and trailing columns, and two operation names. It also
 * offers report-reading hooks that subclasses override. The generic class turns each item
 * implementing IOrderLine or IOrderMultipleLines into one or more field arrays, which are padded,
 * joined and written one per line. Comment lines held by a protocol reader can be merged in before
 * the final text is written.
 */
namespace CALRAZO.Protocols
{
    using CALRAZO.Common.SyntaxSugar;
    using CALRAZO.Protocols.Logging;
    using CALRAZO.Protocols.Readers;
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Text;

    /// <summary>
    /// The type parameters only shape the output list and the reader used for merging; the settings
    /// come from the base.
    /// </summary>
    public class CsvProtocol<TInput, TOutput, TValidator> : CsvProtocol
        where TOutput : class
        where TValidator : class, new()
    {
        /// <summary>
        /// The base constructor has already checked protocolInfo and parsed parameters.
        /// ParseParameters resets each setting it handles to its default before reading the same
        /// dictionary again, so the settings end up the same.
        /// </summary>
        public CsvProtocol(IDictionary<string, string> parameters, ProtocolInfo protocolInfo)
            : base(parameters, protocolInfo)
        {
            ParseParameters(parameters);
            ProtocolInfo = protocolInfo ?? throw new ArgumentNullException("protocolInfo");
        }

        /// <summary>
        /// Does nothing here; subclasses that write input items override it.
        /// </summary>
        public virtual void SerializeInputItem(TextWriter writer, TInput inputItem)
        {
        }

        /// <summary>
        /// Writes StartLine blank lines, then one line per field array from each item. Throws
        /// ArgumentNullException for a null writer or list, and also for an empty list.
        /// </summary>
        protected void SerlializeBaseOutputWithoutCommentLine(TextWriter writer, List<TOutput> output)
        {
            if (writer == null)
                throw new ArgumentNullException("writer");
            if (output == null)
                throw new ArgumentNullException("output");
            if (output.Count == 0)
                throw new ArgumentNullException("output");
            for (int line = 0; line < StartLine; line++)
                writer.WriteLine();
            // Leading and trailing padding: StartColumn and AdditionalColumnsCount empty fields
            // are placed around every record.
            var startColumns = new string[StartColumn];
            for (int i = 0; i < startColumns.Length; i++)
                startColumns[i] = string.Empty;
            var additionalColumns = new string[AdditionalColumnsCount];
            for (int i = 0; i < additionalColumns.Length; i++)
                additionalColumns[i] = string.Empty;
            foreach (var item in output)
            {
                var orders = new List<String[]>();
                // An item implementing neither interface adds no line. IOrderLine is checked
                // first, so an item implementing both writes only its single line.
                if (item is IOrderLine)
                    orders.Add((item as IOrderLine).CreateLine());
                else if (item is IOrderMultipleLines)
                    orders.AddRange((item as IOrderMultipleLines).CreateLines());
                orders.ForEach(orderLine =>
                {
                    JoinAndWriteLine(writer, startColumns, additionalColumns, orderLine);
                });
            }
        }

        protected void SerializeOutput(TextWriter writer, List<TOutput> output, IProtocolReader<TInput, TOutput, TValidator> reader)
        {
            var stringBuilder = new StringBuilder();
            var tmpWriter = new StringWriter(stringBuilder);
            // Rendering into a StringBuilder first gives the complete set of data lines as a list,
            // so comment lines can be merged in before anything reaches writer.
            SerlializeBaseOutputWithoutCommentLine(tmpWriter, output);
            // The comment lines are stored by their place among the non-blank lines after the
            // StartLine lines, so they are merged into the data lines alone and the StartLine
            // blank lines are written before them.
            var lines = stringBuilder.ToString().Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries).ToList();
            reader.MergeWithCommentLines(lines);
            for (int line = 0; line < StartLine; line++)
                writer.WriteLine();
            lines.ForEach(x => writer.WriteLine(x));
        }

        /// <summary>
        /// Builds one record as start padding, the item's fields, then trailing padding. Example:
        /// separator ';', StartColumn 2, AdditionalColumnsCount 1 and fields "A;1" and "B" give the
        /// line ";;A1;B;".
        /// </summary>
        private void JoinAndWriteLine(TextWriter writer, string[] startColumns, string[] additionalColumns, string[] orderLine)
        {
            var separatorStr = this.Separator.ToString(CultureInfo.InvariantCulture);
            var columns = new List<string>();
            columns.AddRange(startColumns);
            columns.AddRange(orderLine);
            columns.AddRange(additionalColumns);
            // Each value loses any separator characters so that it cannot split into extra
            // columns. A null field stays null, and string.Join writes it as empty.
            var strippedColumns = columns.Select(k => k?.Replace(separatorStr, string.Empty)).ToArray();
            // Line breaks become spaces to keep one record per physical line. "\r\n" is replaced
            // first so that it turns into one space rather than two.
            string line = string.Join(separatorStr, strippedColumns).Replace("\r\n", " ").Replace("\r", " ").Replace("\n", " ");
            writer.WriteLine(line);
        }
    }

    /// <summary>
    /// Holds the parsed format settings and the default report hooks; the generic serializer uses
    /// these settings.
    /// </summary>
    public class CsvProtocol
    {
        /// <summary>
        /// Dictionary keys recognized by ParseParameters; any other key is skipped.
        /// </summary>
        public const string CsvSeparator = "CsvSeparator";
        public const string CsvStartLine = "CsvStartLine";
        public const string CsvStartColumn = "CsvStartColumn";
        public const string CsvAdditionalColumnCount = "CsvAdditionalColumnCount";
        public const string CsvGetCasesResponseOperation = "CsvGetCasesResponseOperation";
        public const string CsvGetCasesResponseOperationExtension = "CsvGetCasesResponseOperationExtension";
        /// <summary>
        /// Defaults used when a key is missing: a ';' separator and no blank lines or padding
        /// columns.
        /// </summary>
        public const char CsvDefaultSeparator = ';';
        public const int CsvDefaultStartLine = 0;
        public const int CsvDefaultStartColumn = 0;
        public const int CsvDefaultAdditionalColumnCount = 0;

        public const string CsvDefaultSaveOperation = null;

        public const string CsvDefaultOperationExtensions = null;

        /// <summary>
        /// One logger shared by all instances, named after this class.
        /// </summary>
        private static readonly ILog _log = LogProvider.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// protocolInfo must be non-null. parameters may be null or empty, which keeps every
        /// default.
        /// </summary>
        public CsvProtocol(IDictionary<string, string> parameters, ProtocolInfo protocolInfo)
        {
            Guard.NotNull(() => protocolInfo, () => protocolInfo);
            ParseParameters(parameters);
            ProtocolInfo = protocolInfo;
            // Padding arrays sized from the parsed counts. The generic serializer builds its own
            // arrays of the same shape rather than reading these.
            this.StartColumns = new string[StartColumn];
            for (int i = 0; i < StartColumns.Length; i++)
                StartColumns[i] = string.Empty;
            this.AdditionalColumns = new string[AdditionalColumnsCount];
            for (int i = 0; i < AdditionalColumns.Length; i++)
                AdditionalColumns[i] = string.Empty;
        }

        public string[] StartColumns { get; private set; }

        public string[] AdditionalColumns { get; private set; }

        public int StartLine { get; protected set; }

        public int StartColumn { get; protected set; }

        public int AdditionalColumnsCount { get; protected set; }

        public char Separator { get; protected set; }

        public string GetCasesResponseOperation { get; protected set; }

        public string GetCasesResponseOperationExtension { get; protected set; }

        public virtual ProtocolInfo ProtocolInfo { get; protected set; }

        /// <summary>
        /// Returns the operations of the requested types from the input report, or an empty array
        /// when no report can be read.
        /// </summary>
        public virtual OperationInfo[] GetInputProtocolOperations(TextReader reader, OperationTypeEnum[] operationType)
        {
            ProtocolReport protocolReport = null;
            try
            {
                protocolReport = GetInputProtocolReport(reader);
            }
            catch (Exception x)
            {
                // Any failure while reading the report is logged at Info level and handled like a
                // missing report, so callers do not see that exception.
                _log.Info("Error occured while getting input protocol result", x);
            }
            if (protocolReport == null || protocolReport.Operations == null || protocolReport.Operations.Length == 0)
            {
                return new List<OperationInfo>().ToArray();
            }
            // Null entries are dropped and only listed types are kept. Example: a report holding a
            // GetCases operation, a null entry and one other type, asked for GetCases alone,
            // yields one operation.
            return protocolReport.Operations.Where(x => x != null && operationType.Contains(x.OperationType)).ToArray();
        }

        /// <summary>
        /// The base cannot read reports. Unless a subclass overrides this,
        /// GetInputProtocolOperations catches the exception and returns an empty array.
        /// </summary>
        public virtual ProtocolReport GetInputProtocolReport(TextReader reader)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Throws unless a subclass overrides it.
        /// </summary>
        public virtual ProtocolReport GetOutputProtocolReport(TextReader reader)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Starts from the defaults, then applies each recognized key in the dictionary's
        /// enumeration order.
        /// </summary>
        protected void ParseParameters(IDictionary<string, string> parameters)
        {
            // GetCasesResponseOperationExtension has no default step here and changes only when
            // its key is present.
            this.Separator = CsvDefaultSeparator;
            this.StartColumn = CsvDefaultStartColumn;
            this.StartLine = CsvDefaultStartLine;
            this.AdditionalColumnsCount = CsvDefaultAdditionalColumnCount;
            this.GetCasesResponseOperation = CsvDefaultSaveOperation;
            if (parameters != null && parameters.Count > 0)
            {
                foreach (string key in parameters.Keys)
                {
                    switch (key)
                    {
                        case CsvSeparator:
                            // Convert.ToChar needs a string of exactly one character and throws
                            // FormatException otherwise, so a multi-character separator is
                            // rejected.
                            this.Separator = Convert.ToChar(parameters[key]);
                            break;

                        case CsvStartLine:
                            // Convert.ToInt32 turns a null value into 0 and throws FormatException
                            // on non-numeric text. A negative result is rejected, as it is for the
                            // two column counts below.
                            this.StartLine = Convert.ToInt32(parameters[key]);
                            if (StartLine < 0)
                                throw new ArgumentOutOfRangeException("Start line cant't be less than 0", "parameters");
                            break;

                        case CsvStartColumn:
                            this.StartColumn = Convert.ToInt32(parameters[key]);
                            if (StartColumn < 0)
                                throw new ArgumentOutOfRangeException("Start column cant't be less than 0", "parameters");
                            break;

                        case CsvAdditionalColumnCount:
                            this.AdditionalColumnsCount = Convert.ToInt32(parameters[key]);
                            if (AdditionalColumnsCount < 0)
                                throw new ArgumentOutOfRangeException("Additional column count can't be less than 0", "parameters");
                            break;

                        case CsvGetCasesResponseOperation:
                            this.GetCasesResponseOperation = Convert.ToString(parameters[key]);
                            break;

                        case CsvGetCasesResponseOperationExtension:
                            this.GetCasesResponseOperationExtension = parameters[key];
                            break;

                        default: //Nieznany parametr
                            break;
                    }
                }
            }
        }
    }
}
