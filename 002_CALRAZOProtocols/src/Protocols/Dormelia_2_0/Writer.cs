namespace CALRAZO.Protocols.Protocols.Dormelia_2_0
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using CALRAZO.Protocols.Logging;
    using CALRAZO.Protocols.Dormelia_2_0.Entity;

    /// <summary>
    /// Klasa odpowiedzialna za zapisywanie rekordów danych do strumienia danych wyjściowych w formacie CSV.
    /// </summary>
    public class Writer
    {
        /// <summary>
        /// The logger is named after the declaring type, so the entries are attributed to Writer.
        /// </summary>
        private static readonly ILog _log = LogProvider.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType, "System.Object");

        private readonly char _separator;

        /// <summary>
        /// Initializes a new instance of the <see cref="Writer" /> class.
        /// </summary>
        /// <param name="separator">Separator wykorzystywany do rozdzielania wartości w linii.</param>
        public Writer(char separator)
        {
            // The separator is joined between values and is also used for the padding appended to
            // each data line.
            this._separator = separator;
        }

        /// <summary>
        /// Zapisanie górnej linii z nazwami kolumn z obsługą operacji wykonanych na zobowiązaniach.
        /// </summary>
        /// <param name="output">Strumień danych wyjściowych.</param>
        /// <param name="isGAG">Flaga informująca o tym czy sprawy pochodzą z raportu GAG</param>
        public void WriteUpperHeaderWithExecutiveObligations(TextWriter output, bool isGAG)
        {
            // For the upper header, the first argument is false; the lower headers pass true. The
            // third argument chooses whether executive obligation columns are included.
            output.WriteLine(ColumnInfoCollection.GetHeaderLine(false, this._separator.ToString(CultureInfo.InvariantCulture), true, isGAG));
        }

        /// <summary>
        /// Zapisanie górnej linii z nazwami kolumn bez obsługi operacji wykonanych na zobowiązaniach.
        /// </summary>
        /// <param name="output">Strumień danych wyjściowych.</param>
        /// <param name="isGAG">Flaga informująca o tym czy sprawy pochodzą z raportu GAG</param>
        public void WriteUpperHeaderWithoutExecutiveObligation(TextWriter output, bool isGAG)
        {
            // Both branches write the same line, so the isGAG flag reaches the header only as an
            // argument.
            if (!isGAG)
            {
                output.WriteLine(ColumnInfoCollection.GetHeaderLine(false, this._separator.ToString(CultureInfo.InvariantCulture), false, isGAG));
            }
            else
            {
                output.WriteLine(ColumnInfoCollection.GetHeaderLine(false, this._separator.ToString(CultureInfo.InvariantCulture), false, isGAG));

            }
        }

        /// <summary>
        /// Zapisanie dolnej linii z nazwami kolumn z obsługą operacji wykonanych na zobowiązaniach.
        /// </summary>
        /// <param name="output">Strumień danych wyjściowych.</param>
        public void WriteLowerHeaderWithExecutiveObligations(TextWriter output)
        {
            // The lower headers always pass false for GAG, whatever the upper header used.
            output.WriteLine(ColumnInfoCollection.GetHeaderLine(true, this._separator.ToString(CultureInfo.InvariantCulture), true, false));
        }

        /// <summary>
        /// Zapisanie dolnej linii z nazwami kolumn bez obsługi operacji wykonanych na zobowiązaniach.
        /// </summary>
        /// <param name="output">Strumień danych wyjściowych.</param>
        public void WriteLowerHeaderWithoutExecutiveObligation(TextWriter output)
        {
            output.WriteLine(ColumnInfoCollection.GetHeaderLine(true, this._separator.ToString(CultureInfo.InvariantCulture), false, false));
        }

        /// <summary>
        /// Zapisanie linii z danymi w strumieniu danych wyjściowych.
        /// </summary>
        /// <param name="output">Strumień danych wyjściowych.</param>
        /// <param name="orders">Lista danych do zapisania.</param>
        /// <param name="additionalColumnsCount">Liczba kolumn, które musząbyć pominięte w danych wyjściowych.</param>
        public void WriteOrdersLines(TextWriter output, List<Order> orders, int additionalColumnsCount)
        {
            // An order produces one line per obligation, or a single line with index 0 when it has
            // none. An empty list writes nothing.
            foreach (Order order in orders)
            {
                if (order.ObligationExists)
                {
                    for (int i = 0; i < order.ObligationCount; i++)
                    {
                        this.WriteSingleLine(output, order, i, additionalColumnsCount);
                    }
                }
                else
                {
                    this.WriteSingleLine(output, order, 0, additionalColumnsCount);
                }
            }
        }

        /// <summary>
        /// Zapisanie linii z danymi w strumieniu danych wyjściowych wykorzystane w operacji GetAllCases.
        /// </summary>
        /// <param name="output">Strumień danych wyjściowych.</param>
        /// <param name="orders">Lista danych do zapisania.</param>
        /// <param name="additionalColumnsCount">Liczba kolumn, które musząbyć pominięte w danych wyjściowych.</param>
        public void WriteOrdersLinesForGetAllCasesOperation(TextWriter output, List<Order> orders, int additionalColumnsCount)
        {
            foreach (Order order in orders)
            {
                if (order.ObligationExists)
                {
                    for (int i = 0; i < order.ObligationCount; i++)
                    {
                        this.WriteSingleLineForGetAllCasesOperation(output, order, i, additionalColumnsCount);
                    }
                }
                else
                {
                    this.WriteSingleLineForGetAllCasesOperation(output, order, 0, additionalColumnsCount);
                }
            }
        }

        /// <summary>
        /// Zapisanie pojedynczej linii z danymi do wybranego strumienia danych wyjściowych.
        /// </summary>
        /// <param name="output">Strumień danych wyjściowych, na którym ma zostać zapisana linia.</param>
        /// <param name="order">Zamówienie zawierające dane, które mają zostać zapisane w zamówieniu.</param>
        /// <param name="index">Indeks zobowiązania w zamówieniu, które ma zostać zapisane na wybranym strumeniu.</param>
        /// <param name="additionalColumnsCount">Liczba kolumn, które musząbyć pominięte w danych wyjściowych.</param>
        private void WriteSingleLine(TextWriter output, Order order, int index, int additionalColumnsCount)
        {
            // The line always ends with additionalColumnsCount separator characters. For example,
            // with ';' a count of 3 appends ";;;", and zero appends nothing.
            string line = order.GetLine(this._separator.ToString(CultureInfo.InvariantCulture), index, true);
            line = line + new string(this._separator, additionalColumnsCount);
            output.WriteLine(line);
            // Every written line is also logged at debug level with its full content.
            _log.Debug("Wygenerowanie linii (ToCSV):" + Environment.NewLine + line);
        }

        /// <summary>
        /// Zapisanie pojedynczej linii z danymi do wybranego strumienia danych wyjściowych wykorzystywane w operacji GetAllCases.
        /// </summary>
        /// <param name="output">Strumień danych wyjściowych, na którym ma zostać zapisana linia.</param>
        /// <param name="order">Zamówienie zawierające dane, które mają zostać zapisane w zamówieniu.</param>
        /// <param name="index">Indeks zobowiązania w zamówieniu, które ma zostać zapisane na wybranym strumeniu.</param>
        /// <param name="additionalColumnsCount">Liczba kolumn, które musząbyć pominięte w danych wyjściowych.</param>
        private void WriteSingleLineForGetAllCasesOperation(TextWriter output, Order order, int index, int additionalColumnsCount)
        {
            // This is the same padding rule as WriteSingleLine, but the line is built by the
            // GetAllCases variant of the order's formatter.
            string line = order.GetLineForGetAllCasesOperation(this._separator.ToString(CultureInfo.InvariantCulture), index, true);
            line = line + new string(this._separator, additionalColumnsCount);
            output.WriteLine(line);
            _log.Debug("Wygenerowanie linii (ToCSV):" + Environment.NewLine + line);
        }
    }
}
