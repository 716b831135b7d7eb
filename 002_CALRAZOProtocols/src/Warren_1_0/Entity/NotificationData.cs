/*
 * Holds a notification contact (name, role, mail, phone and copy mail) mapped to columns 40 to 45,
 * and nests a BankAccount that reads and writes the same column array. ParseLines fills the string
 * properties through EntityHelpers using the shared static map, then builds a new BankAccount from
 * the same values. ToStringCollection reverses this by merging both column dictionaries. Equality
 * and hashing cover all six strings with invariant-culture rules, plus the BankAccount.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using CALRAZO.Protocols.Helpers;

namespace CALRAZO.Protocols.Warren_1_0.Entity
{
    public class NotificationData : IBaseDataType
    {
        public string Firstname { get; set; }
        public string Surname { get; set; }
        public string Role { get; set; }
        public string MailAdress { get; set; }
        public string PhoneNumber { get; set; }
        public string MailForCopies { get; set; }
        public BankAccount BankAccount { get; set; }
        /// <summary>
        /// Static and shared by every instance: each key selects a property and its value is the
        /// column index, so reading and writing use one numbering.
        /// </summary>
        public static Dictionary<Expression<Func<NotificationData, object>>, int> ColumnToPropertyMap { get; private set; } = new Dictionary<Expression<Func<NotificationData, object>>, int>()
        {
            {p => p.Firstname, 40},
            {p => p.Surname, 41},
            {p => p.Role, 42},
            {p => p.MailAdress, 43},
            {p => p.PhoneNumber, 44},
            {p => p.MailForCopies, 45},
        };

        /// <summary>
        /// Returns the static map itself, not a copy, so a caller that changes it changes the
        /// mapping for all instances.
        /// </summary>
        public Dictionary<Expression<Func<NotificationData, object>>, int> CreateColumnToPropertyMap()
        {
            return ColumnToPropertyMap;
        }

        public void ParseLines(string[] columnValues)
        {
            EntityHelpers.SetProperties(this, ColumnToPropertyMap, columnValues);

            // Each call replaces any earlier account, so parsing twice leaves no stale bank
            // values.
            BankAccount = new BankAccount();
            BankAccount.ParseLines(columnValues);
        }

        public IDictionary<int, string> ToStringCollection()
        {
            var notificationData = EntityHelpers.EntityToStringDictionary(ColumnToPropertyMap, this);
            // A null BankAccount is written as a freshly constructed one.
            var restrictedData = (BankAccount ?? new BankAccount()).ToStringCollection();

            // ToDictionary throws if BankAccount's columns overlap 40 to 45.
            return notificationData.Concat(restrictedData).ToDictionary(k => k.Key, v => v.Value);
        }

        /// <summary>
        /// other must not be null; the public override checks this before calling.
        /// </summary>
        protected bool Equals(NotificationData other)
        {
            return string.Equals(Firstname, other.Firstname, StringComparison.InvariantCulture) &&
                   string.Equals(Surname, other.Surname, StringComparison.InvariantCulture) &&
                   string.Equals(Role, other.Role, StringComparison.InvariantCulture) &&
                   string.Equals(MailAdress, other.MailAdress, StringComparison.InvariantCulture) &&
                   string.Equals(PhoneNumber, other.PhoneNumber, StringComparison.InvariantCulture) &&
                   string.Equals(MailForCopies, other.MailForCopies, StringComparison.InvariantCulture) &&
                   Equals(BankAccount, other.BankAccount);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // Requires an exact type match, so a subclass instance never equals a base instance.
            if (obj.GetType() != GetType()) return false;
            return Equals((NotificationData)obj);
        }

        public override int GetHashCode()
        {
            // unchecked lets the multiply-by-397 chain wrap on overflow instead of throwing; each
            // null field contributes 0.
            unchecked
            {
                var hashCode = (Firstname != null ? StringComparer.InvariantCulture.GetHashCode(Firstname) : 0);
                hashCode = (hashCode * 397) ^ (Surname != null ? StringComparer.InvariantCulture.GetHashCode(Surname) : 0);
                hashCode = (hashCode * 397) ^ (Role != null ? StringComparer.InvariantCulture.GetHashCode(Role) : 0);
                hashCode = (hashCode * 397) ^ (MailAdress != null ? StringComparer.InvariantCulture.GetHashCode(MailAdress) : 0);
                hashCode = (hashCode * 397) ^ (PhoneNumber != null ? StringComparer.InvariantCulture.GetHashCode(PhoneNumber) : 0);
                hashCode = (hashCode * 397) ^ (MailForCopies != null ? StringComparer.InvariantCulture.GetHashCode(MailForCopies) : 0);
                hashCode = (hashCode * 397) ^ (BankAccount != null ? BankAccount.GetHashCode() : 0);
                return hashCode;
            }
        }
    }
}
