using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using CALRAZO.Protocols.Helpers;
using CALRAZO.Protocols.Protocols;

namespace CALRAZO.Protocols.Lorbetec_3_0.Entity
{
    /// <summary>
    ///     Provider mail address object.
    ///     <para />
    ///     Wierszy w pliku: 5
    ///     <para />
    ///     Pozycja: 79 <see cref="CountryCode" />
    ///     <para />
    ///     Pozycja: 80 <see cref="Line1" />
    ///     <para />
    ///     Pozycja: 81 <see cref="Line2" />
    ///     <para />
    ///     Pozycja: 82 <see cref="Line3" />
    ///     <para />
    ///     Pozycja: 83 <see cref="Line4" />
    ///     <para />
    /// </summary>
    public class ProviderMailAddress : AddressBase, IBaseDataType
    {
        /// <summary>
        ///     Initializes the <see cref="ProviderMailAddress" /> class.
        /// </summary>
        static ProviderMailAddress()
        {
            // Positions 79 to 83 follow the provider address at 74 to 78 and come before the
            // provider Category at 84.
            var dictionary = new Dictionary<Expression<Func<ProviderMailAddress, object>>, int>();
            dictionary.Add(k => k.CountryCode, 79);
            dictionary.Add(k => k.Line1, 80);
            dictionary.Add(k => k.Line2, 81);
            dictionary.Add(k => k.Line3, 82);
            dictionary.Add(k => k.Line4, 83);
            // Set once at type initialization; a position overlapping the provider or its address
            // block would make the provider's merge throw.
            ColumnToPropertyMap = dictionary;
        }

        /// <summary>
        /// </summary>
        public static Dictionary<Expression<Func<ProviderMailAddress, object>>, int> ColumnToPropertyMap { get; private set; }

        /// <summary>
        /// Receives the same full row array as the provider and reads only positions 79 to 83.
        /// </summary>
        public void ParseLines(string[] columnValues)
        {
            EntityHelpers.SetProperties(this, ColumnToPropertyMap, columnValues);
        }

        /// <summary>
        /// Keys are the column positions 79 to 83, so the result can be merged into the provider's
        /// dictionary.
        /// </summary>
        public IDictionary<int, string> ToStringCollection()
        {
            return EntityHelpers.EntityToStringDictionary(ColumnToPropertyMap, this);
        }
    }
}
