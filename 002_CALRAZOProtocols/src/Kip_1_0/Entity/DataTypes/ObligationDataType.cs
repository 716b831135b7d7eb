/*
 * Holds the obligation fields of an order line as raw text and maps them to the fixed 1-based
 * columns 10 to 16. ParseLines copies the matching entries of a split line into the properties
 * through EntityHelpers.SetProperties. ToStringCollection turns the properties back into a
 * dictionary from column number to text. The one column map drives both directions.
 */
using System.Collections.Generic;
using CALRAZO.Protocols.Validation;
using System.Linq.Expressions;

namespace CALRAZO.Protocols.Kip_1_0.Entity.DataTypes
{
    public class ObligationDataType : IBaseDataType
    {
        static ObligationDataType()
        {
            // Keys are property-access expressions, from which EntityHelpers recovers the
            // PropertyInfo; values are column numbers counted from 1.
            var map = new Dictionary<Expression<System.Func<ObligationDataType, object>>, int>();
            map.Add(p => p.Title, 10);
            map.Add(p => p.Currency, 11);
            map.Add(p => p.Arrears, 12);
            map.Add(p => p.ObjectionsStatus, 13);
            map.Add(p => p.ObjectionsAmount, 14);
            map.Add(p => p.PaymentDate, 15);
            map.Add(p => p.CallSent, 16);

            ColumnToPropertyMap = map;
        }

        public static Dictionary<Expression<System.Func<ObligationDataType, object>>, int> ColumnToPropertyMap { get; private set; }

        public string Title { get; set; }

        public string Currency { get; set; }

        public string Arrears { get; set; }

        public string ObjectionsStatus { get; set; }

        public string ObjectionsAmount { get; set; }

        public string PaymentDate { get; set; }

        public string CallSent { get; set; }

        public IEnumerable<ValidationDetail> ParseLines(string[] columnValues)
        {
            EntityHelpers.SetProperties(this, ColumnToPropertyMap, columnValues);

            // Always returns an empty list; missing or blank columns simply leave the property
            // null.
            return new List<ValidationDetail>();
        }

        public IDictionary<int, string> ToStringCollection()
        {
            return EntityHelpers.EntityToStringCollection(ColumnToPropertyMap, this);
        }
    }
}
