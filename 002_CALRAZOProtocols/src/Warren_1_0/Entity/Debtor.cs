/*
 * Holds a debtor's identity fields, each tied to a column index from 7 to 13, plus three addresses
 * parsed from and written back to the same row of column values. ParseLines fills the scalar
 * fields through the shared static map and then builds each address fresh from the full row.
 * ToStringCollection reverses this by merging the debtor's column dictionary with each address's.
 * GetDocumentNumber picks one identifier, and equality and hashing compare every string
 * case-insensitively and each address through its own Equals and GetHashCode.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using CALRAZO.Protocols.Helpers;

namespace CALRAZO.Protocols.Warren_1_0.Entity
{
    public class Debtor : IBaseDataType
    {
        /// <summary>
        /// Builds the column map once for the type; CreateColumnToPropertyMap hands out this same
        /// dictionary instance, so a change made through it is seen by every Debtor.
        /// </summary>
        static Debtor()
        {
            var map = new Dictionary<Expression<Func<Debtor, object>>, int>
            {
                { p => p.DebtorNumber, 7 },
                { p => p.DebtorType, 8 },
                { p => p.Firstname, 9 },
                { p => p.Surname, 10 },
                { p => p.TaxId, 11 },
                { p => p.Name, 12 },
                { p => p.Pesel, 13 },
            };
            ColumnToPropertyMap = map;
        }
        
        public string DebtorNumber { get; set; }
        
        public string DebtorType { get; set; }
        
        public string Firstname { get; set; }
        
        public string Surname { get; set; }
        
        public string TaxId { get; set; }
        
        public string Name { get; set; }
        
        public string Pesel { get; set; }
        
        public SeatAddress SeatAddress { get; set; }
        
        public ResidenceAddress ResidenceAddress { get; set; }
        
        public AddressForMail AddressForMail { get; set; }

        public static Dictionary<Expression<Func<Debtor, object>>, int> ColumnToPropertyMap { get; private set; }

        public void ParseLines(string[] columnValues)
        {
            EntityHelpers.SetProperties(this, ColumnToPropertyMap, columnValues);

            // All three addresses are recreated on each call and read the whole row, so address
            // objects from an earlier parse are not kept.
            SeatAddress = new SeatAddress();
            SeatAddress.ParseLines(columnValues);
            ResidenceAddress = new ResidenceAddress();
            ResidenceAddress.ParseLines(columnValues);
            AddressForMail = new AddressForMail();
            AddressForMail.ParseLines(columnValues);
        }

        public System.Collections.Generic.IDictionary<int, string> ToStringCollection()
        {
            var debtorDictionary = EntityHelpers.EntityToStringDictionary(ColumnToPropertyMap, this);
            var seatDictionary = (SeatAddress ?? new SeatAddress()).ToStringCollection();
            var ressidenceDictionary = (ResidenceAddress ?? new ResidenceAddress()).ToStringCollection();
            var addressForMailDictionary = (AddressForMail ?? new AddressForMail()).ToStringCollection();
            // Merge order is debtor, seat, residence, mail; any column index shared between two of
            // them makes ToDictionary throw, and an address left null contributes the entries of
            // an empty instance.
            return debtorDictionary.Concat(seatDictionary).Concat(ressidenceDictionary).Concat(addressForMailDictionary)
                .ToDictionary(k => k.Key, v => v.Value);
        }

        public Dictionary<Expression<Func<Debtor, object>>, int> CreateColumnToPropertyMap() => ColumnToPropertyMap;

        /// <summary>
        /// Falls back to Pesel only when TaxId is null, so an empty TaxId is still returned; for
        /// TaxId null and Pesel "X" the result is "X".
        /// </summary>
        public string GetDocumentNumber() => TaxId ?? Pesel;

        protected bool Equals(Debtor other)
        {
            return string.Equals(DebtorType, other.DebtorType, StringComparison.OrdinalIgnoreCase) 
                   && string.Equals(DebtorNumber, other.DebtorNumber, StringComparison.OrdinalIgnoreCase) 
                   && string.Equals(Firstname, other.Firstname, StringComparison.OrdinalIgnoreCase) 
                   && string.Equals(Surname, other.Surname, StringComparison.OrdinalIgnoreCase) 
                   && string.Equals(TaxId, other.TaxId, StringComparison.OrdinalIgnoreCase) 
                   && string.Equals(Name, other.Name, StringComparison.OrdinalIgnoreCase) 
                   && string.Equals(Pesel, other.Pesel, StringComparison.OrdinalIgnoreCase) 
                   && Equals(SeatAddress, other.SeatAddress) 
                   && Equals(ResidenceAddress, other.ResidenceAddress) 
                   && Equals(AddressForMail, other.AddressForMail);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // Requiring an exact type match means a subclass instance never equals a plain Debtor,
            // which keeps Equals symmetric.
            if (obj.GetType() != GetType()) return false;
            return Equals((Debtor)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Hashes with the same ordinal ignore-case comparer that Equals uses, so strings
                // differing only in case give equal hashes; unchecked lets the multiply by 397
                // wrap instead of throwing in a checked context. With every field null, each step
                // yields 0 * 397 ^ 0, so the hash is 0.
                var hashCode = (DebtorType != null ? StringComparer.OrdinalIgnoreCase.GetHashCode(DebtorType) : 0) * 397 
                    ^ (DebtorNumber != null ? StringComparer.OrdinalIgnoreCase.GetHashCode(DebtorNumber) : 0);
                hashCode = (hashCode * 397) ^ (Firstname != null ? StringComparer.OrdinalIgnoreCase.GetHashCode(Firstname) : 0);
                hashCode = (hashCode * 397) ^ (Surname != null ? StringComparer.OrdinalIgnoreCase.GetHashCode(Surname) : 0);
                hashCode = (hashCode * 397) ^ (TaxId != null ? StringComparer.OrdinalIgnoreCase.GetHashCode(TaxId) : 0);
                hashCode = (hashCode * 397) ^ (Name != null ? StringComparer.OrdinalIgnoreCase.GetHashCode(Name) : 0);
                hashCode = (hashCode * 397) ^ (Pesel != null ? StringComparer.OrdinalIgnoreCase.GetHashCode(Pesel) : 0);
                hashCode = (hashCode * 397) ^ (SeatAddress != null ? SeatAddress.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (ResidenceAddress != null ? ResidenceAddress.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (AddressForMail != null ? AddressForMail.GetHashCode() : 0);
                return hashCode;
            }
        }
    }
}
