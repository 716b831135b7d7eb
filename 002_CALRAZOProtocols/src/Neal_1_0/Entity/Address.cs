/*
 * Maps five AddressBase properties to fixed CSV columns 18 to 22 in a static dictionary built once
 * for the type. ParseLines fills this instance from a row's column values through that map, and
 * ToStringCollection turns it back into column-index-to-text pairs.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using CALRAZO.Protocols.Helpers;

namespace CALRAZO.Protocols.Neal_1_0.Entity
{
    public class Address : AddressBase, IBaseDataType
    {
        static Address()
        {
            Dictionary<Expression<Func<AddressBase, object>>, int> map =
                new Dictionary<Expression<Func<AddressBase, object>>, int>();

            map.Add(p => p.Line1, 18);
            map.Add(p => p.Line2, 19);
            map.Add(p => p.Line3, 20);
            map.Add(p => p.Line4, 21);
            map.Add(p => p.CountryCode, 22);

            ColumnToPropertyMap = map;
        }

        /// <summary>
        /// Shared by every Address; Reader also reads it to build its combined column map.
        /// </summary>
        public static Dictionary<Expression<Func<AddressBase, object>>, int> ColumnToPropertyMap { get; private set;}

        public void ParseLines(string[] columnValues)
        {
            EntityHelpers.SetProperties(this, ColumnToPropertyMap, columnValues);
        }

        public IDictionary<int, string> ToStringCollection()
        {
            return EntityHelpers.EntityToStringDictionary(ColumnToPropertyMap, this);
        }
    }
}
