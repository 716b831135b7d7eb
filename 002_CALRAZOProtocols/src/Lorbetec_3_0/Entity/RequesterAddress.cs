/*
 * Binds the country code and four lines of a requester's address to columns 96 to 100 of a flat
 * column array, reading them in ParseLines and writing them back in ToStringCollection through one
 * static map.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using CALRAZO.Protocols.Helpers;
using CALRAZO.Protocols.Protocols;

namespace CALRAZO.Protocols.Lorbetec_3_0.Entity
{
    /// <summary>
    /// </summary>
    public class RequesterAddress : AddressBase, IBaseDataType
    {
        /// <summary>
        ///     Initializes the <see cref="RequesterAddress" /> class.
        /// </summary>
        static RequesterAddress()
        {
            // The map is built once per type and shared by every instance.
            var dictionary = new Dictionary<Expression<Func<RequesterAddress, object>>, int>();
            dictionary.Add(k => k.CountryCode, 96);
            dictionary.Add(k => k.Line1, 97);
            dictionary.Add(k => k.Line2, 98);
            dictionary.Add(k => k.Line3, 99);
            dictionary.Add(k => k.Line4, 100);
            ColumnToPropertyMap = dictionary;
        }

        /// <summary>
        /// </summary>
        public static Dictionary<Expression<Func<RequesterAddress, object>>, int>
            ColumnToPropertyMap { get; private set; }

        /// <summary>
        /// Only the mapped positions are read, so this can take the same array that Requester
        /// parses.
        /// </summary>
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
