/*
 * Maps a mailing address onto row columns 55 to 59 and back. It has the same shape as Address,
 * which uses 50 to 54, so the two can share one row.
 */
using CALRAZO.Protocols.Helpers;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace CALRAZO.Protocols.Lorbetec_3_0.Entity
{
    public class MailAddress : AddressBase, IBaseDataType
    {
        /// <summary>
        /// The column numbers are fixed here once, in the static constructor. They are used as keys
        /// both for parsing and when rows are written back out.
        /// </summary>
        public static Dictionary<Expression<Func<MailAddress, object>>, int> ColumnToPropertyMap { get; private set; }

        static MailAddress()
        {
            ColumnToPropertyMap = new Dictionary<Expression<Func<MailAddress, object>>, int>
            {
                {k => k.CountryCode, 55},
                {k => k.Line1, 56},
                {k => k.Line2, 57},
                {k => k.Line3, 58},
                {k => k.Line4, 59}
            };
        }
        /// <summary>
        /// Copies row columns 55 to 59 into CountryCode and Line1 to Line4. The remaining columns
        /// are left untouched.
        /// </summary>
        public void ParseLines(string[] columnValues)
        {
            EntityHelpers.SetProperties(this, ColumnToPropertyMap, columnValues);
        }

        /// <summary>
        /// Returns values keyed by 55 to 59. These keys must not collide with any other section
        /// merged into the same output row.
        /// </summary>
        public IDictionary<int, string> ToStringCollection()
        {
            return EntityHelpers.EntityToStringDictionary(ColumnToPropertyMap, this);
        }
    }
}
