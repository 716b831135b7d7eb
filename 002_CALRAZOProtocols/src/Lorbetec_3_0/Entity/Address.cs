/*
 * Maps a postal address onto fixed row columns 50 to 54 and back. It reads values from a row and
 * writes them back out by column number, using the shared map through EntityHelpers.
 */
using CALRAZO.Protocols.Helpers;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace CALRAZO.Protocols.Lorbetec_3_0.Entity
{
    public class Address : AddressBase, IBaseDataType
    {
        /// <summary>
        /// Each property selector is paired with its column number. The numbers must not clash with
        /// other entities' columns, or Information's ToDictionary merge throws.
        /// </summary>
        public static Dictionary<Expression<Func<Address, object>>, int> ColumnToPropertyMap { get; }

        static Address()
        {
            ColumnToPropertyMap = new Dictionary<Expression<Func<Address, object>>, int>
            {
                {k => k.CountryCode, 50},
                {k => k.Line1, 51},
                {k => k.Line2, 52},
                {k => k.Line3, 53},
                {k => k.Line4, 54}
            };
        }

        /// <summary>
        /// Fills only the five mapped properties. Every other column in columnValues is ignored.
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
