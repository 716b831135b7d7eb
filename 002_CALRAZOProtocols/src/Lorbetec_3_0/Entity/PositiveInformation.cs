/*
 * Holds the positive payment details in columns 27 to 34 plus 110 and 111. They are parsed from a
 * row and serialised back via EntityHelpers.
 */
using CALRAZO.Protocols.Helpers;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace CALRAZO.Protocols.Lorbetec_3_0.Entity
{
    public class PositiveInformation : IBaseDataType
    {
        public string Reason { get; set; }
        public string OtherReason { get; set; }
        /// <summary>
        /// TotalPaid is declared before TotalDebt, but the map puts TotalDebt at column 29 and
        /// TotalPaid at 30. The map, not declaration order, decides the column.
        /// </summary>
        public string TotalPaid { get; set; }
        public string TotalDebt { get; set; }
        public string Currency { get; set; }
        public string DueDate { get; set; }
        public string PaidDate { get; set; }
        public string IsQuicklyPaid { get; set; }
        public string Category { get; set; }
        public string Subcategory { get; set; }

        /// <summary>
        /// The ten selectors map to column numbers that do not overlap ObligationInformation's
        /// columns, 18 to 26 and 108 to 109.
        /// </summary>
        public static Dictionary<Expression<Func<PositiveInformation, object>>, int> ColumnToPropertyMap { get; private set; }

        #region Constructors

        static PositiveInformation()
        {
            ColumnToPropertyMap = new Dictionary<Expression<Func<PositiveInformation, object>>, int>
            {
                {k => k.Reason, 27},
                {k => k.OtherReason, 28},
                {k => k.TotalDebt, 29},
                {k => k.TotalPaid, 30},
                {k => k.Currency, 31},
                {k => k.DueDate, 32},                
                {k => k.PaidDate, 33},
                {k => k.IsQuicklyPaid, 34},
                {k => k.Category, 110},
                {k => k.Subcategory, 111}

            };
        }

        /// <summary>
        /// Fills the ten mapped properties from the row. All other columns are ignored.
        /// </summary>
        public void ParseLines(string[] columnValues)
        {
            EntityHelpers.SetProperties(this, ColumnToPropertyMap, columnValues);
        }

        /// <summary>
        /// Produces ten column-keyed entries. They are merged by Information and sorted into place
        /// by OutputOrder.
        /// </summary>
        public IDictionary<int, string> ToStringCollection()
        {
            return EntityHelpers.EntityToStringDictionary(ColumnToPropertyMap, this);
        }
        #endregion
    }
}
