/*
 * Maps a subject's identity, document and registry columns, positions 35 to 49, together with its
 * address and mail address, to and from one flat column array. ParseLines fills this object and
 * then both nested addresses from the same array, and ToStringCollection builds one
 * position-to-text dictionary from all three. Unlike Requester, the map also carries document id
 * type and document id at 44 and 45 and the REGON, SELVIMEX and registry fields inherited from
 * SubjectBase.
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
    public class Subject : SubjectBase, IBaseDataType
    {
        /// <summary>
        ///     Initializes the <see cref="Subject" /> class.
        /// </summary>
        static Subject()
        {
            // The fifteen entries run contiguously from 35 to 49, covering the inherited identity
            // fields plus the document and registry ones.
            var dictionary = new Dictionary<Expression<Func<Subject, object>>, int>();
            dictionary.Add(k => k.SubjectType, 35);
            dictionary.Add(k => k.FirstName, 36);
            dictionary.Add(k => k.SecondName, 37);
            dictionary.Add(k => k.Surname, 38);
            dictionary.Add(k => k.CompanyName, 39);
            dictionary.Add(k => k.IdentityNumberType, 40);
            dictionary.Add(k => k.IdentityNumber, 41);
            dictionary.Add(k => k.NonConsumerIdentityNumberType, 42);
            dictionary.Add(k => k.NonConsumerIdentityNumber, 43);
            dictionary.Add(k => k.DocumentIdType, 44);
            dictionary.Add(k => k.DocumentId, 45);
            dictionary.Add(k => k.Regon, 46);
            dictionary.Add(k => k.Selvimex, 47);
            dictionary.Add(k => k.RegistrationNumber, 48);
            dictionary.Add(k => k.RegistryName, 49);

            // The getter-only property can be assigned only here, in the static constructor.
            ColumnToPropertyMap = dictionary;
        }

        /// <summary>
        /// </summary>
        /// <returns> </returns>
        public static Dictionary<Expression<Func<Subject, object>>, int>
            ColumnToPropertyMap { get; }

        /// <summary>
        ///     Document id.
        ///     <para />
        ///     Pole tekstowe max 20 znaków
        ///     <para />
        ///     Pozycja: 45
        /// </summary>
        public string DocumentId { get; set; }

        /// <summary>
        ///     Document id type.
        ///     <para />
        ///     Pozycja: 44
        /// </summary>
        public string DocumentIdType { get; set; }

        /// <summary>
        ///     Subject address object.
        /// </summary>
        public Address Address { get; set; }

        /// <summary>
        ///     Subject mail address object.
        /// </summary>
        public MailAddress MailAddress { get; set; }

        public void ParseLines(string[] columnValues)
        {
            // New address objects are created first so the nested ParseLines calls never see
            // values left from an earlier parse.
            Address = new Address();
            MailAddress = new MailAddress();

            EntityHelpers.SetProperties(this, ColumnToPropertyMap, columnValues);

            Address.ParseLines(columnValues);
            MailAddress.ParseLines(columnValues);
        }

        public IDictionary<int, string> ToStringCollection()
        {
            // Nested entries are merged with Add, so Address and MailAddress must not map any of
            // 35 to 49; a null address is replaced by a new empty one so its columns still appear.
            IDictionary<int, string> returnValue = EntityHelpers.EntityToStringDictionary(ColumnToPropertyMap, this);

            (Address ?? new Address()).ToStringCollection().ForEach(returnValue.Add);
            (MailAddress ?? new MailAddress()).ToStringCollection().ForEach(returnValue.Add);

            return returnValue;
        }
    }
}
