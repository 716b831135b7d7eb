/*
 * Builds answer rows from an Order, a Summary and Information sections, and parses a single answer
 * row back into those parts. Every output row is the union of all parts' columns, sorted by column
 * number.
 */
using System.Collections.Generic;
using System.Linq;
using CALRAZO.Protocols.Helpers;

namespace CALRAZO.Protocols.Lorbetec_3_0.Entity
{
    public class OutputOrder : IOrderMultipleLines
    {
        public Order Order { get; set; }
        public Summary Summary { get; set; }
        public IList<Information> Informations { get; set; }
        public string[] Line { get; set; }
        public int LineNumber { get; set; }

        /// <summary>
        /// Writes one row per Information only when Extensions equals "1" and Informations is not
        /// null. In every other case, including an empty list, it writes a single row with blank
        /// information columns. Order must be non-null, because Extensions is read directly.
        /// </summary>
        public IList<string[]> CreateLines()
        {
            var result = new List<string[]>();

            if (Order.Extensions == Extension.AllData && Informations != null)
            {
                result.AddRange(Informations.Select(x => CreateLine(Order, Summary, x)));
            }

            if (!result.Any())
            {
                result.Add(CreateLine(Order, Summary));
            }

            return result;
        }

        /// <summary>
        /// One row yields exactly one Information, so Informations always holds a single element
        /// after parsing.
        /// </summary>
        public static OutputOrder Parse(string[] line, int actualLineNumber)
        {
            var order = new Order();
            var summary = new Summary();
            var information = new Information();
            order.ParseLines(line);
            summary.ParseLines(line);
            information.ParseLines(line);
            return new OutputOrder { LineNumber = actualLineNumber, Order = order, Summary = summary, Informations = new[] { information }, Line = line };
        }

        private static string[] CreateLine(Order order, Summary summary)
        {
            return CreateLine(order, summary, null);
        }

        /// <summary>
        /// A null part is replaced by an empty instance so that its columns still appear.
        /// ToDictionary throws if two parts share a column. Sorting by key means column numbers set
        /// the array positions: the lowest column number comes first, followed by each higher
        /// number in turn.
        /// </summary>
        private static string[] CreateLine(Order order, Summary summary, Information information)
        {            
            var orderValues = (order ?? new Order()).ToStringCollection();
            var summaryValues = (summary ?? new Summary()).ToStringCollection();
            var informationValues = (information ?? new Information()).ToStringCollection();
            return orderValues.Concat(summaryValues).Concat(informationValues).ToDictionary(k => k.Key, v => v.Value)
                .OrderBy(o => o.Key)
                .Select(o => o.Value)
                .ToArray();
        }
    }
}
