/*
 * Holds the order header of a row in columns 1 to 7. It doubles as its own order entity: it
 * returns itself, reports line number 0, and hashes the fields that identify a duplicate request.
 */
using CALRAZO.Protocols.Helpers;
using CALRAZO.Protocols.Protocols;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace CALRAZO.Protocols.Lorbetec_3_0.Entity
{
    public class Order : IBaseDataType, IOrderEntity<Order>
    {
        public string Code { get; set; }
        public string Extensions { get; set; }
        public string Status { get; set; }
        public string Error { get; set; }
        public string ErrorCode { get; set; }
        public string SearchCriteria { get; set; }
        public string AuthorizationDate { get; set; }

        /// <summary>
        /// Shared by InputOrder.Parse and InputOrder.CreateColumnToPropertyMap, so any change here
        /// affects both input and output.
        /// </summary>
        public static Dictionary<Expression<Func<Order, object>>, int> ColumnToPropertyMap { get; private set; }

        static Order()
        {
            ColumnToPropertyMap = new Dictionary<Expression<Func<Order, object>>, int>
            {
                {p => p.Code, 1},
                {p => p.Extensions, 2},
                {p => p.Status, 3},
                {p => p.Error, 4},
                {p => p.ErrorCode, 5},
                {p => p.SearchCriteria, 6},
                {p => p.AuthorizationDate, 7}
            };
        }

        public void ParseLines(string[] columnValues)
        {
            EntityHelpers.SetProperties(this, ColumnToPropertyMap, columnValues);
        }

        public IDictionary<int, string> ToStringCollection()
        {
            return EntityHelpers.EntityToStringDictionary(ColumnToPropertyMap, this);
        }

        public Order GetOrderEntity()
        {
            return this;
        }        

        /// <summary>
        /// Order keeps no source position itself, so it always reports 0.
        /// </summary>
        public int GetNumberLine()
        {
            return 0;
        }

        public Dictionary<Expression<Func<Order, object>>, int> CreateColumnToPropertyMap()
        {
            return ColumnToPropertyMap;
        }

        /// <summary>
        /// Each field's hash, or 0 when the field is null, is multiplied by 397 and the results are
        /// XORed, because * binds tighter than ^. With only Code = "1" set, the result is
        /// "1".GetHashCode() * 397. XOR does not depend on order, so swapping values between fields
        /// can give the same hash.
        /// </summary>
        public int GetHashCodeForUniqueProperties()
        {
            return (Code != null ? Code.GetHashCode() : 0) * 397 ^ 
             (Extensions != null ? Extensions.GetHashCode() : 0) * 397 ^ 
             (SearchCriteria != null ? SearchCriteria.GetHashCode() : 0) * 397;
        }
    }
}
