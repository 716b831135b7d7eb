using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;

namespace CALRAZO.Protocols.Helpers
{
    /// <summary>
    /// Moves an entity's string properties to and from the columns of a line. Column numbers in the
    /// maps are 1-based: column 3 is columnValues[2].
    /// </summary>
    public static class EntityHelpers
    {
        /// <summary>
        /// Columns past the end of the line and blank values are skipped, leaving the property
        /// unchanged.
        /// </summary>
        public static void SetProperties<TDest>(TDest destObject, Dictionary<Expression<Func<TDest, object>>, int> columnToPropertyMap, string[] columnValues)
            where TDest : class
        {
            foreach (KeyValuePair<Expression<Func<TDest, object>>, int> pair in columnToPropertyMap)
            {
                if (pair.Value <= columnValues.Length && columnValues[pair.Value - 1].TrimmedOrNull() != null)
                {
                    GetProperty(pair.Key).SetValue(destObject, columnValues[pair.Value - 1], null);
                }
            }
        }

        /// <summary>
        /// Returns the column bound to the named property, or -1 when the map has none.
        /// </summary>
        public static int GetColumnNumber<TDest>(Dictionary<Expression<Func<TDest, object>>, int> columnToPropertyMap, string propertyName)
        {
            foreach (KeyValuePair<Expression<Func<TDest, object>>, int> pair in columnToPropertyMap)
            {
                if (GetProperty(pair.Key).Name == propertyName)
                {
                    return pair.Value;
                }
            }

            return -1;
        }

        /// <summary>
        /// Column number to text, in column order; null values stay null.
        /// </summary>
        public static IDictionary<int, string> EntityToStringDictionary<T>(Dictionary<Expression<Func<T, object>>, int> columnToPropertyMap, T entity)
        {
            return columnToPropertyMap.OrderBy(o => o.Value).ToDictionary(p => p.Value, p => GetText(entity, p.Key));
        }

        /// <summary>
        /// The texts alone, in column order.
        /// </summary>
        public static IEnumerable<string> EntityToStringCollection<T>(Dictionary<Expression<Func<T, object>>, int> columnToPropertyMap, T entity)
        {
            return columnToPropertyMap.OrderBy(o => o.Value).Select(p => GetText(entity, p.Key)).ToList();
        }

        /// <summary>
        /// Property path (prefix + property name, e.g. "Debtor.Name") to column, the form in which
        /// validation failures name a property.
        /// </summary>
        public static IDictionary<string, int> CreateColumnToPropertyMap<T>(Dictionary<Expression<Func<T, object>>, int> columnToPropertyMap, string prefix)
        {
            return columnToPropertyMap.ToDictionary(p => prefix + GetProperty(p.Key).Name, p => p.Value);
        }

        private static string GetText<T>(T entity, Expression<Func<T, object>> property)
        {
            object obj = GetProperty(property).GetValue(entity, null);
            return obj != null ? obj.ToString() : null;
        }

        private static PropertyInfo GetProperty<T>(Expression<Func<T, object>> property)
        {
            return (PropertyInfo)((MemberExpression)property.Body).Member;
        }
    }
}
