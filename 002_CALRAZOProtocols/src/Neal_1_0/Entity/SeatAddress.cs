/*
 * Reads and writes the seat address part of an order row through a static map from the five
 * AddressBase properties to their seat address column indexes.
 */
using CALRAZO.Protocols.Helpers;
using CALRAZO.Protocols.Protocols;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace CALRAZO.Protocols.Neal_1_0.Entity
{
    public class SeatAddress : AddressBase, IBaseDataType
    {
        public static Dictionary<Expression<System.Func<AddressBase, object>>, int> ColumnToPropertyMap
        {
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
        /// Fills the map once before first use; ParseLines reads through it and ToStringCollection
        /// writes through it, so both use the same SeatAddress entries of ColumnEnum, where
        /// MailAddress uses the MailAddress ones.
        /// </summary>
        static SeatAddress()
        {
            ColumnToPropertyMap = new Dictionary<Expression<System.Func<AddressBase, object>>, int>
            {
                {p => p.Line1, (int) ColumnEnum.SeatAddressLine1},
                {p => p.Line2, (int) ColumnEnum.SeatAddressLine2},
                {p => p.Line3, (int) ColumnEnum.SeatAddressLine3},
                {p => p.Line4, (int) ColumnEnum.SeatAddressLine4},
                {p => p.CountryCode, (int) ColumnEnum.SeatAddressCountryCode}
            };
        }
    }
}
