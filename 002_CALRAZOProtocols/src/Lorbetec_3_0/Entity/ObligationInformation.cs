/*
 * Holds the obligation details of a report row. They sit in columns 18 to 26 plus 108 and 109, and
 * are parsed from and serialised back to column-keyed strings through EntityHelpers.
 */
using CALRAZO.Protocols.Helpers;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace CALRAZO.Protocols.Lorbetec_3_0.Entity
{
    public class ObligationInformation : IBaseDataType
    {
        /// <summary>
        /// Category and Subcategory use columns 108 and 109 rather than following on after column
        /// 26. PositiveInformation continues from 27 and uses 110 and 111.
        /// </summary>
        public static Dictionary<Expression<Func<ObligationInformation, object>>, int> ColumnToPropertyMap { get; private set; }

        static ObligationInformation()
        {
            ColumnToPropertyMap = new Dictionary<Expression<Func<ObligationInformation, object>>, int>
            {
                {k => k.CustomType, 18},
                {k => k.Title, 19},
                {k => k.Debt, 20},
                {k => k.DebtCurrency, 21},
                {k => k.Arrears, 22},
                {k => k.ArrearsCurrency, 23},
                {k => k.PaymentDate, 24},
                {k => k.CallSent, 25},
                {k => k.HasObjections, 26},
                {k => k.Category, 108 },
                {k => k.Subcategory, 109 }

            };
        }

        /// <summary>
        /// All values stay as raw strings, so amounts, currencies, dates and flags are not
        /// converted or checked here.
        /// </summary>
        public string Arrears { get; set; }
        public string ArrearsCurrency { get; set; }
        public string CallSent { get; set; }
        public string CustomType { get; set; }
        public string Debt { get; set; }
        public string DebtCurrency { get; set; }
        public string HasObjections { get; set; }
        public string PaymentDate { get; set; }
        public string Title { get; set; }
        public string Category { get; set; }
        public string Subcategory { get; set; }

        /// <summary>
        /// Sets the eleven mapped properties from the row. Columns that are not in the map are
        /// ignored.
        /// </summary>
        public void ParseLines(string[] columnValues)
        {
            EntityHelpers.SetProperties(this, ColumnToPropertyMap, columnValues);
        }

        /// <summary>
        /// Returns eleven entries keyed by column number, in the form Information concatenates.
        /// </summary>
        public IDictionary<int, string> ToStringCollection()
        {
            return EntityHelpers.EntityToStringDictionary(ColumnToPropertyMap, this);
        }
    }
}
