/*
 * Holds the ten string columns of one monitoring row and a static map from each property to its
 * column index, built once in the static constructor. Parsing (ParseLines) and serializing
 * (ToStringCollection) both pass that same map to EntityHelpers, and InputMonitoring and
 * OutputMonitoring parse with it too. Column positions are therefore defined only here. Monitoring
 * also serves as its own order entity by returning itself.
 */
using CALRAZO.Protocols.Helpers;
using CALRAZO.Protocols.Protocols;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace CALRAZO.Protocols.Violet_1_0.Entity
{
    public class Monitoring : IBaseDataType, IOrderEntity<Monitoring>
    {
        /// <summary>
        /// Indexes run from 1 to 10, and callers sort by them to rebuild a row. Changing an index
        /// moves that column in both reading and writing.
        /// </summary>
        static Monitoring()
        {
            var toColumnMap = new Dictionary<Expression<System.Func<Monitoring, object>>, int>();
            toColumnMap.Add(o => o.Code, 1);
            toColumnMap.Add(o => o.Status, 2);
            toColumnMap.Add(o => o.Error, 3);
            toColumnMap.Add(o => o.ErrorCode, 4);
            toColumnMap.Add(o => o.TaxId, 5);
            toColumnMap.Add(o => o.Description, 6);
            toColumnMap.Add(o => o.DateFrom, 7);
            toColumnMap.Add(o => o.DateTo, 8);
            toColumnMap.Add(o => o.PersonToInform, 9);
            toColumnMap.Add(o => o.OwnerLoginName, 10);
            ColumnToPropertyMap = toColumnMap;
        }

        /// <summary>
        /// All values stay strings; MonitoringValidator checks the date formats and length limits.
        /// </summary>
        public string Code { get; set; }
        public string Status { get; set; }
        public string Error { get; set; }
        public string ErrorCode { get; set; }
        public string TaxId { get; set; }
        public string Description { get; set; }
        public string DateFrom { get; set; }
        public string DateTo { get; set; }
        public string PersonToInform { get; set; }
        public string OwnerLoginName { get; set; }
        /// <summary>
        /// The private setter leaves the static constructor as the only place that assigns the map.
        /// All instances share it.
        /// </summary>
        public static Dictionary<Expression<System.Func<Monitoring, object>>, int> ColumnToPropertyMap { get; private set; }

        public void ParseLines(string[] columnValues)
        {
            EntityHelpers.SetProperties(this, ColumnToPropertyMap, columnValues);
        }

        public IDictionary<int, string> ToStringCollection()
        {
            return EntityHelpers.EntityToStringDictionary(ColumnToPropertyMap, this);
        }

        public Monitoring GetOrderEntity()
        {
            return this;
        }

        /// <summary>
        /// A bare Monitoring has no row number; the InputMonitoring and OutputMonitoring wrappers
        /// carry it.
        /// </summary>
        public int GetNumberLine()
        {
            throw new System.InvalidOperationException();
        }

        public Dictionary<Expression<System.Func<Monitoring, object>>, int> CreateColumnToPropertyMap()
        {
            return ColumnToPropertyMap;
        }

        public int GetHashCodeForUniqueProperties()
        {
            return GetHashCode();
        }
    }
}
