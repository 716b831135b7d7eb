/*
 * Holds a debtor as nine string fields plus three nested address objects, and converts it to and
 * from an array of column values. A static map pairs each string field with a fixed column index.
 * ParseLines hands that map to EntityHelpers to fill the fields, then lets each address read the
 * same array. ToStringCollection goes the other way, merging the debtor's entries and each
 * address's entries into one index-keyed dictionary. Value equality compares all twelve fields,
 * and the hash code uses the same fields so the two stay consistent.
 */
using FluentValidation.Internal;
using CALRAZO.Protocols.Helpers;
using CALRAZO.Protocols.Resource;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace CALRAZO.Protocols.Neal_1_0.Entity
{
    /// <summary>
    /// Borcluyu tanimlayan entity nesnesi
    /// </summary>
    public class Debtor : IBaseDataType, IEquatable<Debtor>
    {
        /// <summary>
        /// Ctor
        /// </summary>
        public Debtor()
        {
            // The three addresses start non-null because ParseLines calls into them without a null
            // check, so a caller must not set them to null before parsing.
            Address = new Address();
            SeatAddress = new SeatAddress();
            MailAddress = new MailAddress();
        }

        /// <summary>
        /// Sutun eslemelerini olusturur
        /// </summary>
        static Debtor()
        {
            // Keys are property selectors and values are positions in the column array passed to
            // ParseLines. Only these nine string properties are mapped here; the address
            // properties handle their own columns.
            ColumnToPropertyMap = new Dictionary<Expression<Func<Debtor, object>>, int>
            {
                { p => p.DebtorType, 7 },
                { p => p.FirstName, 10 },
                { p => p.SecondName, 11 },
                { p => p.Surname, 12 },
                { p => p.Name, 13 },
                { p => p.IdentityNumberType, 14 },
                { p => p.IdentityNumber, 15 },
                { p => p.ConsumerIdentityNumberType, 16 },
                { p => p.ConsumerIdentityNumber, 17 }
            };
        }

        /// <summary>
        /// Sutun degerleri ve hangi alana denk geldikleri
        /// </summary>
        public static Dictionary<Expression<Func<Debtor, object>>, int> ColumnToPropertyMap { get; private set; }

        /// <summary>
        /// Borclu turu. Gercek/Tuzel vb
        /// </summary>
        public string DebtorType { get; set; }

        /// <summary>
        /// Adi
        /// </summary>
        public string FirstName { get; set; }

        /// <summary>
        /// Ikinci adi
        /// </summary>
        public string SecondName { get; set; }

        /// <summary>
        /// Soyadi
        /// </summary>
        public string Surname { get; set; }

        /// <summary>
        /// Kisi tuzel kisi ise ticaret unvani, degilse adi+soyadi
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Tc-Kizilay-Vergi vb bir alan belirtir
        /// </summary>
        public string IdentityNumberType { get; set; }

        /// <summary>
        /// Borclu kimlik numarasi
        /// </summary>
        public string IdentityNumber { get; set; }

        /// <summary>
        /// Tuzel kisilik bilgisi umuyorsa
        /// </summary>
        public string ConsumerIdentityNumberType { get; set; }

        /// <summary>
        /// Tuzel kisilik
        /// </summary>
        public string ConsumerIdentityNumber { get; set; }

        /// <summary>
        /// Borclunun kayitli adresi
        /// </summary>
        public Address Address { get; set; }

        /// <summary>
        /// Borclunun cari mail adresi
        /// </summary>
        public MailAddress MailAddress { get; set; }

        /// <summary>
        /// Borclunun sotte adresi
        /// </summary>
        public SeatAddress SeatAddress { get; set; }

        #region -[IEquatable Members]-

        /// <summary>
        /// Operator ==
        /// </summary>
        /// <param name="left">left Value</param>
        /// <param name="right">right Value</param>
        /// <returns>True/False</returns>
        public static bool operator ==(Debtor left, Debtor right)
        {
            // object.Equals(object, object) treats two nulls as equal and one null as unequal,
            // then calls the instance Equals, so == never dereferences a null operand.
            return Equals(left, right);
        }

        /// <summary>
        /// Operator !=
        /// </summary>
        /// <param name="left">left Value</param>
        /// <param name="right">right Value</param>
        /// <returns>True/False</returns>
        public static bool operator !=(Debtor left, Debtor right)
        {
            // Negates the same null-safe comparison used by ==, so the two operators always
            // disagree.
            return !Equals(left, right);
        }

        #endregion

        #region -[Interface Methods]-

        public void ParseLines(string[] columnValues)
        {
            // Fills the mapped string fields first, using the column indices from
            // ColumnToPropertyMap.
            EntityHelpers.SetProperties(this, ColumnToPropertyMap, columnValues);

            // Each address receives the whole array rather than a slice, so it reads its own
            // columns by absolute index.
            Address.ParseLines(columnValues);
            MailAddress.ParseLines(columnValues);
            SeatAddress.ParseLines(columnValues);
        }

        public IDictionary<int, string> ToStringCollection()
        {
            // Starts from the debtor's own nine mapped columns. The address entries below are
            // added into the same dictionary rather than assigned, so their column keys have to
            // differ from these and from each other.
            var stringDictionary = EntityHelpers.EntityToStringDictionary(ColumnToPropertyMap, this);

            (Address ?? new Address()).ToStringCollection().ForEach(stringDictionary.Add);
            (MailAddress ?? new MailAddress()).ToStringCollection().ForEach(stringDictionary.Add);
            (SeatAddress ?? new SeatAddress()).ToStringCollection().ForEach(stringDictionary.Add);

            // A null address property is replaced by a fresh empty instance above, so its columns
            // are still produced and the output keeps the same set of keys.
            return stringDictionary;
        }

        #endregion

        #region -[IEquatable]-

        public bool Equals(Debtor other)
        {
            // ReferenceEquals is used instead of == because == is overloaded to call back into
            // Equals.
            if (ReferenceEquals(other, null)) return false;
            if (ReferenceEquals(this, other)) return true;
            // Static string.Equals is null-safe and ordinal, so two null names match but differing
            // case does not. The addresses go through object.Equals, which handles nulls before
            // using their own Equals.
            return string.Equals(DebtorType, other.DebtorType) && string.Equals(FirstName, other.FirstName) && string.Equals(SecondName, other.SecondName) && string.Equals(Surname, other.Surname) && string.Equals(Name, other.Name) && string.Equals(IdentityNumberType, other.IdentityNumberType) && string.Equals(IdentityNumber, other.IdentityNumber) && string.Equals(ConsumerIdentityNumberType, other.ConsumerIdentityNumberType) && string.Equals(ConsumerIdentityNumber, other.ConsumerIdentityNumber) && Equals(Address, other.Address) && Equals(MailAddress, other.MailAddress) && Equals(SeatAddress, other.SeatAddress);
        }

        /// <inheritdoc />
        /// <summary>
        /// Equals
        /// </summary>
        /// <param name="obj">Object</param>
        /// <returns>True/False</returns>
        public override bool Equals(object obj)
        {
            if (obj is null) return false;
            if (ReferenceEquals(this, obj)) return true;
            // An exact type check means an instance of a subclass never equals a plain Debtor,
            // even with identical fields.
            if (obj.GetType() != GetType()) return false;
            return Equals((Debtor)obj);
        }

        /// <inheritdoc />
        /// <summary>
        /// Hashcode
        /// </summary>
        /// <returns>System.Int32.</returns>
        public override int GetHashCode()
        {
            // Multiplying by 397 overflows after a few fields, and unchecked lets it wrap instead
            // of throwing in a checked build.
            unchecked
            {
                var hashCode = (DebtorType != null ? DebtorType.GetHashCode() : 0);
                // For example, if DebtorType hashes to 1 and FirstName hashes to 2, the result is
                // (1*397)^2 = 399. Null fields contribute 0.
                hashCode = (hashCode * 397) ^ (FirstName != null ? FirstName.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (SecondName != null ? SecondName.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (Surname != null ? Surname.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (Name != null ? Name.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (IdentityNumberType != null ? IdentityNumberType.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (IdentityNumber != null ? IdentityNumber.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (ConsumerIdentityNumberType != null ? ConsumerIdentityNumberType.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (ConsumerIdentityNumber != null ? ConsumerIdentityNumber.GetHashCode() : 0);
                // Changing any of these fields after the debtor is stored in a hash-based
                // collection changes this value, so the debtor can no longer be found there.
                hashCode = (hashCode * 397) ^ (Address != null ? Address.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (MailAddress != null ? MailAddress.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (SeatAddress != null ? SeatAddress.GetHashCode() : 0);
                return hashCode;
            }
        }

        #endregion
    }
}
