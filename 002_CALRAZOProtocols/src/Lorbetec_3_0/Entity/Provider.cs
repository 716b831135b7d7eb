using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using FluentValidation.Internal;
using CALRAZO.Protocols.Helpers;
using CALRAZO.Protocols.Protocols;

namespace CALRAZO.Protocols.Lorbetec_3_0.Entity
{
    /// <summary>
    /// </summary>
    public class Provider : SubjectBase, IBaseDataType
    {
        /// <summary>
        /// Initializes the <see cref="Provider" /> class.
        /// </summary>
        static Provider()
        {
            // Column positions 60 to 73 and 84 belong to the provider; 74 to 83 are left to the
            // two address objects, so none of these numbers may be reused there.
            var dictionary = new Dictionary<Expression<Func<Provider, object>>, int>();
            dictionary.Add(k => k.SubjectType, 60);
            dictionary.Add(k => k.FirstName, 61);
            dictionary.Add(k => k.SecondName, 62);
            dictionary.Add(k => k.Surname, 63);
            dictionary.Add(k => k.CompanyName, 64);
            dictionary.Add(k => k.IdentityNumberType, 65);
            dictionary.Add(k => k.IdentityNumber, 66);
            dictionary.Add(k => k.NonConsumerIdentityNumberType, 67);
            dictionary.Add(k => k.NonConsumerIdentityNumber, 68);
            dictionary.Add(k => k.Regon, 69);
            dictionary.Add(k => k.Selvimex, 70);
            dictionary.Add(k => k.Branche, 71);
            dictionary.Add(k => k.RegistrationNumber, 72);
            dictionary.Add(k => k.RegistryName, 73);
            // Category sits at 84, after the mail address block (79 to 83), not next to the other
            // provider columns.
            dictionary.Add(k => k.Category, 84);

            // Assigned once here; the map is keyed by expression instances, so lookups by a
            // freshly written lambda will not find an entry.
            ColumnToPropertyMap = dictionary;
        }

        /// <summary>
        /// </summary>
        /// <returns> </returns>
        public static Dictionary<Expression<Func<Provider, object>>, int>
            ColumnToPropertyMap { get; private set; }

        /// <summary>
        ///     Provider address object.
        ///     <para />
        ///     Wierszy w pliku: 5
        ///     <para />
        ///     Pozycja: 74 <see cref="ProviderAddress.CountryCode" />
        ///     <para />
        ///     Pozycja: 75 <see cref="ProviderAddress.Line1" />
        ///     <para />
        ///     Pozycja: 76 <see cref="ProviderAddress.Line2" />
        ///     <para />
        ///     Pozycja: 77 <see cref="ProviderAddress.Line3" />
        ///     <para />
        ///     Pozycja: 78 <see cref="ProviderAddress.Line4" />
        ///     <para />
        /// </summary>
        public ProviderAddress Address { get; set; }

        /// <summary>
        ///     Provider mail address object.
        ///     <para />
        ///     Wierszy w pliku: 5
        ///     <para />
        ///     Pozycja: 79 <see cref="ProviderMailAddress.CountryCode" />
        ///     <para />
        ///     Pozycja: 80 <see cref="ProviderMailAddress.Line1" />
        ///     <para />
        ///     Pozycja: 81 <see cref="ProviderMailAddress.Line2" />
        ///     <para />
        ///     Pozycja: 82 <see cref="ProviderMailAddress.Line3" />
        ///     <para />
        ///     Pozycja: 83 <see cref="ProviderMailAddress.Line4" />
        ///     <para />
        /// </summary>
        public ProviderMailAddress MailAddress { get; set; }

        /// <summary>
        /// Not declared in the base class, so the Subject layout has no branch column; only the
        /// provider writes position 71.
        /// </summary>
        public string Branche { get; set; }

        public string Category { get; set; }

        /// <summary>
        ///     Parses the lines.
        /// </summary>
        /// <param name="columnValues">The columns values to parse.</param>
        public void ParseLines(string[] columnValues)
        {
            // Fresh address objects are created on every parse so values from an earlier row
            // cannot survive into this one.
            Address = new ProviderAddress();
            MailAddress = new ProviderMailAddress();

            // The same column array is handed to the provider and both address objects; each picks
            // out only the positions in its own map.
            EntityHelpers.SetProperties(this, ColumnToPropertyMap, columnValues);

            Address.ParseLines(columnValues);
            MailAddress.ParseLines(columnValues);
        }

        /// <summary>
        /// Returns one dictionary keyed by column position holding the provider fields plus both
        /// address blocks.
        /// </summary>
        public IDictionary<int, string> ToStringCollection()
        {
            // The address blocks are merged in with Add, which throws if a position is already
            // present, so the three maps must stay disjoint.
            IDictionary<int, string> returnValue = EntityHelpers.EntityToStringDictionary(ColumnToPropertyMap, this);

            (Address ?? new ProviderAddress()).ToStringCollection().ForEach(returnValue.Add);
            (MailAddress ?? new ProviderMailAddress()).ToStringCollection().ForEach(returnValue.Add);

            // A null address still yields its five columns, built from an empty address object, so
            // the output always covers the full position range.
            return returnValue;
        }
    }
}
