/*
 * Converts between a split text line and an entity's properties, using a map from property-access
 * expressions to 1-based column numbers. SetProperties walks the map and passes each present,
 * non-blank column to SetProperty. SetProperty pulls the PropertyInfo out of the expression and
 * assigns the text by reflection. EntityToStringCollection and SetLine read the same properties
 * back into a dictionary keyed by column. GetColumnNumber finds a property's column by name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using CALRAZO.Protocols.Helpers;

namespace CALRAZO.Protocols.Kip_1_0.Entity
{
    public class EntityHelpers
    {
        public static void SetProperty<TDest>(TDest cl, Expression<Func<TDest, object>> property, string s)
            where TDest : class
        {
            // The expression body must be a plain member access such as p => p.Title; any other
            // body makes this cast throw InvalidCastException.
            var propInfo = ((PropertyInfo)((MemberExpression)property.Body).Member);
            // For enum properties the text is tried as an integer and the default enum value is
            // used when that fails; other properties get the plain string assignment
            // below.
            if (propInfo.PropertyType.IsEnum)
            {
                int num;
                if (!int.TryParse(s, out num))
                {
                    object defaultEnumValue = GetDefaultEnumValue(propInfo.PropertyType);
                    propInfo.SetValue(cl, defaultEnumValue, null);
                }
                else
                {
                    propInfo.SetValue(cl, num, null);
                }
            }
            else
            {
                propInfo.SetValue(cl, s, null);
            }
        }

        public static void SetProperties<TDest>(TDest destObject,
            Dictionary<Expression<Func<TDest, object>>, int> columnToPropertyMap, string[] columnValues)
            where TDest : class
        {
            foreach (KeyValuePair<Expression<Func<TDest, object>>, int> pair in columnToPropertyMap)
            {
                // Column numbers are 1-based, hence the minus one: with three values, column 3
                // reads index 2 and column 4 is skipped. Entries that are blank after
                // TrimmedOrNull are skipped too, so the property keeps its previous value. When a
                // value is set, the untrimmed text is stored.
                if (pair.Value <= columnValues.Length && !string.IsNullOrEmpty(columnValues[pair.Value - 1].TrimmedOrNull()))
                {
                    SetProperty(destObject, pair.Key, columnValues[pair.Value - 1]);
                }
            }
        }

        public static int GetColumnNumber<TDest>(Dictionary<Expression<Func<TDest, object>>, int> columnToPropertyMap, string propertyName)
        {
            foreach (KeyValuePair<Expression<Func<TDest, object>>, int> pair in columnToPropertyMap)
            {
                if ((((PropertyInfo)((MemberExpression)pair.Key.Body).Member).Name == propertyName))
                {
                    return pair.Value;
                }
            }

            // No property of that name is in the map.
            return -1;
        }

        public static IDictionary<int, string> EntityToStringCollection<T>(Dictionary<Expression<Func<T, object>>, int> columnToPropertyMap,
            T entity)
        {
            IDictionary<int, string> resut = new Dictionary<int, string>();

            // Sorting by column fixes the insertion order; Add throws ArgumentException if two
            // properties share a column number.
            columnToPropertyMap.OrderBy(o=>o.Value).ToList().ForEach(p =>
            {
                resut.Add(p.Value, SetLine(entity, p.Key));
            });

            return resut;
        }

        private static string SetLine<T>(T entity, Expression<Func<T, object>> property)
        {
            object obj = ((PropertyInfo)((MemberExpression)property.Body).Member).GetValue(entity, null);

            // A null property value stays null in the collection rather than becoming an empty
            // string.
            return obj != null ? obj.ToString() : null;
        }

        private static object GetDefaultEnumValue(Type type)
        {
            if (!type.IsEnum)
            {
                throw new NotSupportedException("type is not enum!");
            }
            // A DefaultValueAttribute on the enum type takes priority. Otherwise the first entry
            // Enum.GetValues returns is used, and that throws for an enum with no members.
            DefaultValueAttribute[] defaultValueAttribute = (DefaultValueAttribute[])type.GetCustomAttributes(typeof(DefaultValueAttribute), false);
            if (defaultValueAttribute != null && defaultValueAttribute.Length > 0)
            {
                return defaultValueAttribute[0].Value;
            }
            return Enum.GetValues( type ).GetValue(0);
        }
    }
}
