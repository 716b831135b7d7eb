using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using CALRAZO.Protocols.Helpers;
using CALRAZO.Protocols.Protocols;

namespace CALRAZO.Protocols.Lorbetec_3_0.Entity
{
    /// <summary>
    ///     Provider address object.
    ///     <para />
    ///     Wierszy w pliku: 5
    ///     <para />
    ///     Pozycja: 74 <see cref="CountryCode" />
    ///     <para />
    ///     Pozycja: 75 <see cref="Line1" />
    ///     <para />
    ///     Pozycja: 76 <see cref="Line2" />
    ///     <para />
    ///     Pozycja: 77 <see cref="Line3" />
    ///     <para />
    ///     Pozycja: 78 <see cref="Line4" />
    ///     <para />
    /// </summary>
    public class ProviderAddress : AddressBase, IBaseDataType
    {
        /// <summary>
        ///     Initializes the <see cref="ProviderAddress" /> class.
        /// </summary>
        static ProviderAddress()
        {
            // Positions 74 to 78 lie inside the provider range, between RegistryName at 73 and the
            // mail address at 79.
            var dictionary = new Dictionary<Expression<Func<ProviderAddress, object>>, int>();
            dictionary.Add(k => k.CountryCode, 74);
            dictionary.Add(k => k.Line1, 75);
            dictionary.Add(k => k.Line2, 76);
            dictionary.Add(k => k.Line3, 77);
            dictionary.Add(k => k.Line4, 78);
            // Set once at type initialization; Provider merges this map's output into its own, so
            // a position shared with Provider would make that merge throw.
            ColumnToPropertyMap = dictionary;
        }

        /// <summary>
        /// </summary>
        public static Dictionary<Expression<Func<ProviderAddress, object>>, int> ColumnToPropertyMap { get; private set; }

        /// <summary>
        /// Reads only positions 74 to 78 from the full row array that the provider receives.
        /// </summary>
        public void ParseLines(string[] columnValues)
        {
            EntityHelpers.SetProperties(this, ColumnToPropertyMap, columnValues);
        }
        
        /// <summary>
        /// Keys are the column positions above, so the result can be merged into the provider's
        /// dictionary.
        /// </summary>
        public IDictionary<int, string> ToStringCollection()
        {
            return EntityHelpers.EntityToStringDictionary(ColumnToPropertyMap, this);
        }
    }
}
