/*
 * Reads and writes the LORBETEC 1.0 CSV format on top of CsvProtocol, which supplies Separator,
 * StartLine and StartColumn. On input, ValidateInputLorbetec parses each data row into a
 * SearchOrder. ConvertInputToSolnonix writes nothing unless the rows pass, then serializes the
 * orders as a Solnonix 2.1 search document. On output, ValidationOutputLorbetec deserializes a
 * Solnonix output document, builds one CSV line per search response into _lines and closes its
 * reader. ConvertSolnonixToOutput then writes those lines after a header line.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Serialization;

using CALRAZO.Protocols.Validation;

namespace CALRAZO.Protocols.Lorbetec_1_0
{
    public class Protocol : CsvProtocol, IProtocol
    {
        internal const string DateFormat = "yyyy-MM-dd";
        /// <summary>
        /// This is the number of data columns per row, counted after the StartColumn leading
        /// fields; GetHeaderLine uses the first this many ColumnsEnum names.
        /// </summary>
        internal const int ColumnCount = 12;
        /// <summary>
        /// Set by ValidationOutputLorbetec and read by ConvertSolnonixToOutput, so output must be
        /// validated before it is written.
        /// </summary>
        private string[] _lines;

        public Protocol(IDictionary<string, string> parameters) : base(parameters, new ProtocolInfo("LORBETEC", "1.0", "csv"))
        {
        }

        public ValidationResult ValidateInput(TextReader input)
        {
            if (input == null)
            {
                throw new ArgumentNullException("input");
            }

            // The parsed orders are discarded; only the validation result is returned.
            return ValidateInputLorbetec(input, out List<SearchOrder> orders);
        }

        public void ConvertInputToSolnonix(TextReader input, TextWriter output)
        {
            if (input == null)
            {
                throw new ArgumentNullException("input");
            }
            if (output == null)
            {
                throw new ArgumentNullException("output");
            }
            
            ValidationResult valid = this.ValidateInputLorbetec(input, out List<SearchOrder> orders);
            // Nothing is written to output when validation fails; the thrown exception carries the
            // whole result.
            if (!valid.IsValid)
            {
                throw new Exceptions.ValidationException(valid);
            }

            Solnonix_2_1.Schema.Input.Input protocol = GenerateSolnonix(orders);
            new XmlProtocolSerializer().Serialize(output, protocol);
        }

        public ValidationResult ValidateOutput(TextReader outStream)
        {
            if (outStream == null)
            {
                throw new ArgumentNullException("outStream");
            }

            return ValidationOutputLorbetec(outStream);
        }

        public void ConvertSolnonixToOutput(TextReader inStream, TextWriter outStream)
        {
            if (inStream == null)
            {
                throw new ArgumentNullException("inStream");
            }

            if (outStream == null)
            {
                throw new ArgumentNullException("outStream");
            }

            // This call fills _lines. Its ValidationResult is not read here, so a response that
            // raised an exception leaves a null slot, and WriteLine emits that slot as an empty
            // line.
            this.ValidationOutputLorbetec(inStream);
            // The header starts with '#', the marker ValidateInputLorbetec skips, so a written
            // file can be read back without the header being parsed as an order.
            outStream.WriteLine(GetHeaderLine(Separator, StartColumn));
            foreach (string line in this._lines)
            {
                outStream.WriteLine(line);
            }

            outStream.Flush();
        }

        public bool CanRead(TextReader inputStream)
        {
            try
            {
                // Any exception while reading or parsing counts as unreadable, not only rows that
                // validation rejects.
                return ValidateInputLorbetec(inputStream, out List<SearchOrder> orders).IsValid;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public string GetRepeatFile(TextReader input, TextReader output)
        {
            throw new NotImplementedException();
        }

        private static string GetHeaderLine(char separator, int startColumn)
        {
            // The leading StartColumn slots stay null and join as empty fields. With StartColumn
            // 1, the header has 13 fields and the first is just "#". With StartColumn 0, the first
            // enum name itself gets the "#" prefix.
            string[] result = new string[ColumnCount + startColumn];
            string[] names = Enum.GetNames(typeof(ColumnsEnum));
            for (int i = 0; i < ColumnCount; i++)
            {
                result[i + startColumn] = names[i];
            }

            result[0] = String.IsNullOrEmpty(result[0]) ? "#" : "#" + result[0];
            return string.Join(new string(separator, 1), result);
        }

        private static Solnonix_2_1.Schema.Input.Input GenerateSolnonix(List<SearchOrder> orders)
        {
            Solnonix_2_1.Schema.Input.Input result = new Solnonix_2_1.Schema.Input.Input
            {
                Header = new Solnonix_2_1.Schema.Common.HeaderType
                {
                    Date = DateTime.Now.Date,
                    Number = "1",
                    Version = "2.1",
                    Generator = Assembly.GetCallingAssembly().FullName
                }
            };
            result.SearchOrders = new Solnonix_2_1.Schema.Input.SearchOrderType[orders.Count];
            for (int i = 0; i < orders.Count; i++)
            {
                result.SearchOrders[i] = orders[i].GetSolnonixSearchOrder();
            }

            return result;
        }

        private ValidationResult ValidationOutputLorbetec(TextReader inStream)
        {
            ValidationResult result = new ValidationResult();
            XmlSerializer x = new XmlSerializer(typeof(Solnonix_2_1.Schema.Output.Output));
            Solnonix_2_1.Schema.Output.Output protocol = (Solnonix_2_1.Schema.Output.Output)x.Deserialize(inStream);
            // Closing the reader means one reader cannot feed both ValidateOutput and
            // ConvertSolnonixToOutput.
            inStream.Close();
            // _lines is reallocated on every call and indexed like SearchResponses. A response
            // whose item is not a disclosure report response matches neither branch below, so its
            // slot stays null.
            this._lines = new string[protocol.SearchResponses.Length];
            for (int i = 0; i < protocol.SearchResponses.Length; i++)
            {
                // The status goes to the RESULT column; a failed search's message goes to the ERROR
                // column after it.
                string[] values = new string[ColumnCount + StartColumn];
                try
                {
                    Solnonix_2_1.Schema.Output.SearchResponseType response = protocol.SearchResponses[i];
                    var report = response.Item as Solnonix_2_1.Schema.Output.DisclosureReportResponseType;
                    // On success, the order rebuilt from the response fills the data columns, and
                    // RESULT is then set to "S".
                    if (report != null && !(report.Item is Solnonix_2_1.Schema.Output.FailType))
                    {
                        var searchOrder = SearchOrder.Parse(protocol.SearchResponses[i]);
                        searchOrder.FillCSVValues(values, StartColumn);
                        values[StartColumn + (int)ColumnsEnum.RESULT] = "S";
                        this._lines[i] = string.Join(new string(Separator, 1), values);
                    }
                    else if (report != null)
                    {
                        // A failure line has one more field than a success line. It carries only
                        // RESULT "F" and the error message, and its data columns stay empty.
                        Array.Resize(ref values, values.Length + 1);
                        values[StartColumn + (int)ColumnsEnum.RESULT] = "F";
                        values[StartColumn + (int)ColumnsEnum.ERROR] = (report.Item as Solnonix_2_1.Schema.Output.FailType).ErrorMessage;
                        this._lines[i] = string.Join(new string(Separator, 1), values);
                    }
                }
                catch (Exception e)
                {
                    // Row numbers are 1-based positions within SearchResponses.
                    result.Add(new ValidationDetail(e.Message, SeverityType.Error, i + 1));
                }
            }

            return result;
        }

        private ValidationResult ValidateInputLorbetec(TextReader input, out List<SearchOrder> orders)
        {
            orders = new List<SearchOrder>();
            ValidationResult result = new ValidationResult();
            string line;
            int i = 0;
            while ((line = input.ReadLine()) != null)
            {
                // i counts every physical line, skipped ones included, so the reported row number
                // i + 1 matches the file; lines before StartLine and lines starting with '#' are
                // ignored.
                if (i >= this.StartLine && !line.StartsWith("#"))
                {
                    string[] values = line.Split(Separator);
                    // The first StartColumn fields are dropped so that Parse can index columns by
                    // ColumnsEnum directly. A line with fewer fields than StartColumn throws here,
                    // outside the try, and the exception ends validation.
                    string[] value = new string[values.Length - StartColumn];
                    Array.Copy(values, StartColumn, value, 0, value.Length);
                    try
                    {
                        var order = SearchOrder.Parse(value);
                        orders.Add(order);
                    }
                    catch (System.Data.DataException e)
                    {
                        result.Add(new ValidationDetail(e.Message, SeverityType.Error, i + 1));
                    }
                    catch (Exception e)
                    {
                        result.Add(new ValidationDetail(e.Message, SeverityType.Warning, i + 1));
                    }
                }

                i++;
            }

            return result;
        }
    }
}
