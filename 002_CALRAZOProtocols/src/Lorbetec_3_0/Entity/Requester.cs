/*
 * Maps a requester's identity columns and its two nested addresses to and from positions in one
 * flat column array. ParseLines hands the same array to the requester and then to both address
 * objects, each reading its own positions, and ToStringCollection merges the three
 * position-to-text dictionaries into one. The requester uses 87 to 95, its address 96 to 100 and
 * its mail address 101 to 105, so the three ranges meet without overlap.
 */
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
    public class Requester : IBaseDataType
    {
        /// <summary>
        ///     Initializes the <see cref="Requester" /> class.
        /// </summary>
        static Requester()
        {
            // Keys are separate expression instances compared by reference, so mapping two
            // properties to the same column would not be rejected here.
            var dictionary = new Dictionary<Expression<Func<Requester, object>>, int>();
            dictionary.Add(k => k.SubjectType, 87);
            dictionary.Add(k => k.FirstName, 88);
            dictionary.Add(k => k.SecondName, 89);
            dictionary.Add(k => k.Surname, 90);
            dictionary.Add(k => k.CompanyName, 91);
            dictionary.Add(k => k.IdentityNumberType, 92);
            dictionary.Add(k => k.IdentityNumber, 93);
            dictionary.Add(k => k.NonConsumerIdentityNumberType, 94);
            dictionary.Add(k => k.NonConsumerIdentityNumber, 95);

            ColumnToPropertyMap = dictionary;
        }

        /// <summary>
        /// Declared here rather than inherited, so the requester has no registry, REGON or SELVIMEX
        /// fields.
        /// </summary>
        public string SubjectType { get; set; }

        public string FirstName { get; set; }

        public string SecondName { get; set; }

        public string Surname { get; set; }

        public string CompanyName { get; set; }

        public string IdentityNumber { get; set; }

        public string IdentityNumberType { get; set; }

        public string NonConsumerIdentityNumber { get; set; }

        public string NonConsumerIdentityNumberType { get; set; }

        /// <summary>
        /// </summary>
        /// <returns> </returns>
        public static Dictionary<Expression<Func<Requester, object>>, int>
            ColumnToPropertyMap { get; private set; }

        /// <summary>
        ///     Requester address object.
        /// </summary>
        /// <value> The address. </value>
        public RequesterAddress Address { get; set; }

        /// <summary>
        ///     Requester mail address object.
        /// </summary>
        public RequesterMailAddress MailAddress { get; set; }

        /// <summary>
        /// Both addresses are replaced before any column is read, so parsing a second array leaves
        /// no values from the first one behind.
        /// </summary>
        public void ParseLines(string[] columnValues)
        {
            Address = new RequesterAddress();
            MailAddress = new RequesterMailAddress();

            EntityHelpers.SetProperties(this, ColumnToPropertyMap, columnValues);

            Address.ParseLines(columnValues);
            MailAddress.ParseLines(columnValues);
        }

        public IDictionary<int, string> ToStringCollection()
        {
            // Address entries are merged with IDictionary.Add, which throws if a key already
            // exists; a null address is replaced by a new empty one, so the address columns are
            // still produced.
            IDictionary<int, string> returnValue = EntityHelpers.EntityToStringDictionary(ColumnToPropertyMap, this);

            (Address ?? new RequesterAddress()).ToStringCollection().ForEach(returnValue.Add);
            (MailAddress ?? new RequesterMailAddress()).ToStringCollection().ForEach(returnValue.Add);

            return returnValue;
        }
    }
}
