/*
 * Reads and writes the mail address part of an order row through a static map from the five
 * AddressBase properties to their mail address column indexes.
 */
using CALRAZO.Protocols.Helpers;
using CALRAZO.Protocols.Protocols;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace CALRAZO.Protocols.Neal_1_0.Entity
{
    public class MailAddress : AddressBase, IBaseDataType
    {
        public static Dictionary<Expression<System.Func<AddressBase, object>>, int> ColumnToPropertyMap {
            get;
            private set;
        }
        public void ParseLines(string[] columnValues)
        {
            EntityHelpers.SetProperties(this, ColumnToPropertyMap, columnValues);
        }

        public IDictionary<int, string> ToStringCollection()
        {
            return EntityHelpers.EntityToStringDictionary(ColumnToPropertyMap, this);
        }
        /// <summary>
        /// Runs once before first use, so ParseLines and ToStringCollection share one map and read
        /// and write the same columns; SeatAddress maps the same properties to its own columns.
        /// </summary>
        static MailAddress()
        {
            ColumnToPropertyMap = new Dictionary<Expression<System.Func<AddressBase, object>>, int>
            {
                {p => p.Line1, (int) ColumnEnum.MailAddressLine1},
                {p => p.Line2, (int) ColumnEnum.MailAddressLine2},
                {p => p.Line3, (int) ColumnEnum.MailAddressLine3},
                {p => p.Line4, (int) ColumnEnum.MailAddressLine4},
                {p => p.CountryCode, (int) ColumnEnum.MailAddressCountryCode}
            };
        }
    }
}
