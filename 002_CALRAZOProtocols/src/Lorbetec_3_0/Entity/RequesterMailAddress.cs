/*
 * Binds the country code and four lines of a requester's mail address to columns 101 to 105, just
 * after RequesterAddress, through one static map used both to read and to write.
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
    public class RequesterMailAddress : AddressBase, IBaseDataType
    {
        /// <summary>
        ///     Initializes the <see cref="RequesterMailAddress" /> class.
        /// </summary>
        static RequesterMailAddress()
        {
            // Positions 101 to 105 must stay clear of 87 to 100, since Requester merges these
            // entries into its own dictionary with Add, which throws on a repeated key.
            var dictionary = new Dictionary<Expression<Func<RequesterMailAddress, object>>, int>();
            dictionary.Add(k => k.CountryCode, 101);
            dictionary.Add(k => k.Line1, 102);
            dictionary.Add(k => k.Line2, 103);
            dictionary.Add(k => k.Line3, 104);
            dictionary.Add(k => k.Line4, 105);
            ColumnToPropertyMap = dictionary;
        }

        /// <summary>
        /// </summary>
        public static Dictionary<Expression<Func<RequesterMailAddress, object>>, int>
            ColumnToPropertyMap { get; private set; }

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
