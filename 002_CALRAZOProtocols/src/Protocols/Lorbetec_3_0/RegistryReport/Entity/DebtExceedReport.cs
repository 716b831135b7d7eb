/*
 * Binds the single field IsDebtExceeded to column index 112 through a static expression map.
 * Parsing and writing back both run through EntityHelpers with that same map, so the map alone
 * decides which column the field reads and fills.
 */
using CALRAZO.Protocols.Helpers;
using CALRAZO.Protocols.Lorbetec_3_0.Entity;
using System;
using System.Linq.Expressions;
using System.Collections.Generic;

namespace CALRAZO.Protocols.Protocols.Lorbetec_3_0.RegistryReport.Entity
{
    public class DebtExceedReport : IBaseDataType
    {
        public static Dictionary<Expression<Func<DebtExceedReport, object>>, int> ColumnToPropertyMap { get; private set; }
            = new Dictionary<Expression<Func<DebtExceedReport, object>>, int>
            {
                {_ => _.IsDebtExceeded, 112},
            };
        public string IsDebtExceeded { get; set; }
        /// <summary>
        /// Hands this object, the map and the raw row to EntityHelpers.SetProperties, so the map
        /// entry picks the value this property gets.
        /// </summary>
        public void ParseLines(string[] columnValues) => EntityHelpers.SetProperties(this, ColumnToPropertyMap, columnValues);
        public IDictionary<int, string> ToStringCollection() => EntityHelpers.EntityToStringDictionary(ColumnToPropertyMap, this);
    }
}
