/*
 * Carries two report numbers stored in row columns 85 and 86. It parses them from a row and turns
 * them back into column-keyed strings, using the shared EntityHelpers mapping.
 */
using CALRAZO.Protocols.Helpers;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace CALRAZO.Protocols.Lorbetec_3_0.Entity
{
    public class Identifiers : IBaseDataType
    {
        public string DisclosureReportNumber { get; set; }
        public string RegistryReportNumber { get; set; }

        /// <summary>
        /// Built once by the static constructor. The column numbers double as dictionary keys when
        /// Information merges its parts, so they must stay unique across those parts.
        /// </summary>
        public static Dictionary<Expression<Func<Identifiers, object>>, int> ColumnToPropertyMap { get; }

        static Identifiers()
        {
            ColumnToPropertyMap = new Dictionary<Expression<Func<Identifiers, object>>, int>
            {
                {k => k.DisclosureReportNumber, 85},
                {k => k.RegistryReportNumber, 86}
            };
        }

        /// <summary>
        /// Reads only columns 85 and 86 from the whole row.
        /// </summary>
        public void ParseLines(string[] columnValues)
        {
            EntityHelpers.SetProperties(this, ColumnToPropertyMap, columnValues);
        }

        /// <summary>
        /// The keys are the column numbers 85 and 86, which the callers use to order the output.
        /// </summary>
        public IDictionary<int, string> ToStringCollection()
        {
            return EntityHelpers.EntityToStringDictionary(ColumnToPropertyMap, this);
        }
    }
}
