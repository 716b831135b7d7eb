/*
 * Maps a bank account's number and owner name to fixed column positions in a row of string values,
 * with a nested notification address read from and written to the same row. ParseLines fills the
 * entity from the columns, and ToStringCollection turns it back into a column-indexed dictionary
 * merged with the address's entries. Equality and hashing compare the two strings
 * case-insensitively, plus the address.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using CALRAZO.Protocols.Helpers;


namespace CALRAZO.Protocols.Warren_1_0.Entity
{
    public class BankAccount : IBaseDataType
    {
        /// <summary>
        /// Runs once before the type is first used, so every instance shares one map; the private
        /// setter leaves this the only place it is assigned.
        /// </summary>
        static BankAccount()
        {
            var map = new Dictionary<Expression<Func<BankAccount, object>>, int>
            {
                { p => p.Number, 46 },
                { p => p.OwnerName, 47 },
            };
            ColumnToPropertyMap = map;
        }

        public string Number { get; set; }
        
        public string OwnerName { get; set; }
        
        public static Dictionary<Expression<Func<BankAccount, object>>, int> 
            ColumnToPropertyMap { get; private set; }

        public NotificationAddress NotificationAddress { get; set; }
        
        public void ParseLines(string[] columnValues)
        {
            EntityHelpers.SetProperties(this, ColumnToPropertyMap, columnValues);

            // A new address replaces any earlier one and is given the whole row rather than a
            // slice of it.
            NotificationAddress = new NotificationAddress();
            NotificationAddress.ParseLines(columnValues);
        }

        public System.Collections.Generic.IDictionary<int, string> ToStringCollection()
        {
            var bankAccountDictionary = EntityHelpers.EntityToStringDictionary(ColumnToPropertyMap, this);
            // A null address is swapped for an empty one so its entries are still merged; the
            // merged keys must not repeat, since ToDictionary throws on a duplicate column index.
            var notificationDictionary = 
                (NotificationAddress ?? new NotificationAddress()).ToStringCollection();
            return bankAccountDictionary.Concat(notificationDictionary)
                .ToDictionary(k => k.Key, v => v.Value);
        }

        public Dictionary<Expression<Func<BankAccount, object>>, int> CreateColumnToPropertyMap()
            => ColumnToPropertyMap;

        protected bool Equals(BankAccount other)
        {
            // The address goes through static object.Equals: two nulls match, one null does not,
            // otherwise the address's own Equals decides.
            return string.Equals(Number, other.Number, StringComparison.OrdinalIgnoreCase) 
                && string.Equals(OwnerName, other.OwnerName, StringComparison.OrdinalIgnoreCase) 
                && Equals(NotificationAddress, other.NotificationAddress);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != GetType()) return false;
            return Equals((BankAccount)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                var hashCode = (Number != null ? StringComparer.OrdinalIgnoreCase.GetHashCode(Number) : 0) * 397 
                    ^ (OwnerName != null ? StringComparer.OrdinalIgnoreCase.GetHashCode(OwnerName) : 0);
                hashCode = (hashCode * 397) ^ (NotificationAddress != null ? NotificationAddress.GetHashCode() : 0);
                return hashCode;
            }
        }
    }
}
