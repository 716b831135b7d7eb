/*
 * Represents one row of a result CSV. It uses the same Monitoring columns and column map as the
 * input, plus the raw columns and the row number. Protocol reads its Status to count successes and
 * errors and to choose which input rows to repeat.
 */
using CALRAZO.Protocols.Helpers;
using System.Linq;

namespace CALRAZO.Protocols.Violet_1_0.Entity
{
    public class OutputMonitoring : IOrderLine
    {
        public Monitoring Monitoring { get; set; }
        public string[] Line { get; set; }
        public int LineNumber { get; set; }

        public string[] CreateLine()
        {
            // The values are copied into a Dictionary, then sorted by column index, so they come
            // out in column order 1 to 10.
            return (Monitoring ?? new Monitoring()).ToStringCollection().ToDictionary(k => k.Key, v => v.Value).OrderBy(o => o.Key).Select(o => o.Value).ToArray();
        }

        public static OutputMonitoring Parse(string[] line, int actualLineNumber)
        {
            var monitoring = new Monitoring();
            EntityHelpers.SetProperties(monitoring, Monitoring.ColumnToPropertyMap, line);

            return new OutputMonitoring
            {
                LineNumber = actualLineNumber,
                Monitoring = monitoring,
                Line = line
            };
        }
    }
}
