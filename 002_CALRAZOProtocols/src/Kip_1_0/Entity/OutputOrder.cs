/*
 * Represents one result line with four text columns. Parse fills Id, StatusCode, ErrorCode and
 * ErrorMessage from columns 1 to 4 through EntityHelpers, and GenerateLine turns them back into an
 * array ordered by column.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace CALRAZO.Protocols.Kip_1_0.Entity
{
    public class OutputOrder : Exception
    {
        static OutputOrder()
        {
            var map = new Dictionary<Expression<Func<OutputOrder, object>>, int>();
            map.Add(p => p.Id, 1);
            map.Add(p => p.StatusCode, 2);
            map.Add(p => p.ErrorCode, 3);
            map.Add(p => p.ErrorMessage, 4);
            ColumnToPropertyMap = map;
        }

        public string ErrorMessage { get; set; }

        public string Id { get; set; }

        public string StatusCode { get; set; }

        public string ErrorCode { get; set; }

        public static Dictionary<Expression<Func<OutputOrder, object>>, int> ColumnToPropertyMap { get; private set; }

        public static OutputOrder Parse(string[] line, int lineNumber)
        {
            // The lineNumber argument is not used; missing or blank columns leave properties null.
            var order = new OutputOrder();
            EntityHelpers.SetProperties(order, ColumnToPropertyMap, line);
            
            return order;
        }

        public string[] GenerateLine()
        {
            // Null properties come out as null array entries, so the result always has four
            // elements.
            return EntityHelpers.EntityToStringCollection(ColumnToPropertyMap, this).OrderBy(o => o.Key).Select(o => o.Value).ToArray();
        }
    }
}
