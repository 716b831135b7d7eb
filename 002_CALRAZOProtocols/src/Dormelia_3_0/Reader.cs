using System.Collections.Generic;
using System.IO;
using System.Linq;
using CALRAZO.Protocols.Validation;
using CALRAZO.Protocols.Dormelia_3_0.Entity;
using CALRAZO.Protocols.Dormelia_3_0.Resources;

namespace CALRAZO.Protocols.Dormelia_3_0
{
    /// <summary>
    /// Reads Dormelia 3.0 lines into orders: each sub-code line (OBL, NTC) becomes a sub-order of
    /// the main line before it. Line numbers are 1-based lines of the file.
    /// </summary>
    public class Reader
    {
        private readonly char _separator;
        private readonly int _startLine;
        private readonly int _startColumn;

        public Reader(char separator, int startLine, int startColumn)
        {
            _separator = separator;
            _startLine = startLine;
            _startColumn = startColumn;
        }

        /// <summary>
        /// The first StartLine lines and blank lines are skipped, and the first StartColumn
        /// columns of a line are dropped. A sub-code line with no main line before it is kept as
        /// an order of its own with the MainOrderRequred error; a line whose code is unknown
        /// starts a new order.
        /// </summary>
        public List<Order> Read(TextReader textReader)
        {
            var orders = new List<Order>();
            Order mainOrder = null;
            int lineNumber = 0;
            string line;
            while ((line = textReader.ReadLine()) != null)
            {
                lineNumber++;
                if (lineNumber <= _startLine || string.IsNullOrWhiteSpace(line))
                    continue;

                Order order = Order.Parse(line.Split(_separator).Skip(_startColumn).ToArray(), lineNumber);
                if (order.CodeRules != null && !order.CodeRules.IsMain)
                {
                    if (mainOrder != null)
                    {
                        mainOrder.SubOrders.Add(order);
                        continue;
                    }
                    order.Errors.Add(new ValidationDetail(ValidationErrors.MainOrderRequred, CALRAZO.Protocols.Validation.SeverityType.Error, lineNumber));
                }
                else
                {
                    mainOrder = order;
                }
                orders.Add(order);
            }
            return orders;
        }
    }
}
