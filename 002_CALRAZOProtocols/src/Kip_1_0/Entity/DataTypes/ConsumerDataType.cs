/*
 * Holds one consumer's identity, document, residence and correspondence-address fields as strings,
 * and ties each field to a fixed column index of a record. A static map, built once, pairs a
 * property-selecting lambda with its column. Parsing and serialising both pass that map to
 * EntityHelpers, so column positions are defined in one place. Value equality compares the
 * properties field by field, and the hash code folds the same fields in the same order, so equal
 * instances hash alike.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using CALRAZO.Protocols.Validation;

namespace CALRAZO.Protocols.Kip_1_0.Entity.DataTypes
{
    public class ConsumerDataType : IBaseDataType
    {
        /// <summary>
        /// Keys are expression trees, which compare by reference, so a newly written lambda never
        /// finds an existing entry and the map is only useful when enumerated. Columns run from 18
        /// to 34 with no gaps.
        /// </summary>
        public static Dictionary<Expression<Func<ConsumerDataType, object>>, int> ColumnToPropertyMap
        {
            get;
            private set;
        }

        public string FirstName { get; set; }
        public string Surname { get; set; }
        public string Pesel { get; set; }
        public string DocumentNumberType { get; set; }
        public string DocumentNumberValue { get; set; }
        public string Citizenship { get; set; }
        public string AddressCode { get; set; }
        public string Country { get; set; }
        public string City { get; set; }
        public string ZipCode { get; set; }
        public string Street { get; set; }
        public string HouseNumber { get; set; }
        public string CorrespondenceCountry { get; set; }
        public string CorrespondenceCity { get; set; }
        public string CorrespondenceZipCode { get; set; }
        public string CorrespondenceStreet { get; set; }
        public string CorrespondenceHouseNumber { get; set; }

        static ConsumerDataType()
        {
            // Indexes follow this list, not the property declaration order: ZipCode is column 26
            // and City is 27, and the correspondence pair is swapped the same way, with
            // CorrespondenceZipCode at 31 and CorrespondenceCity at 32.
            ColumnToPropertyMap = new Dictionary<Expression<Func<ConsumerDataType, object>>, int>
            {
                {dt => dt.FirstName, 18},
                {dt => dt.Surname, 19},
                {dt => dt.Pesel, 20},
                {dt => dt.DocumentNumberType, 21},
                {dt => dt.DocumentNumberValue, 22},
                {dt => dt.Citizenship, 23},
                {dt => dt.AddressCode, 24},
                {dt => dt.Country, 25},
                {dt => dt.ZipCode, 26},
                {dt => dt.City, 27},
                {dt => dt.Street, 28},
                {dt => dt.HouseNumber, 29},
                {dt => dt.CorrespondenceCountry, 30},
                {dt => dt.CorrespondenceZipCode, 31},
                {dt => dt.CorrespondenceCity, 32},
                {dt => dt.CorrespondenceStreet, 33},
                {dt => dt.CorrespondenceHouseNumber, 34}
            };
        }

        /// <summary>
        /// The static object.Equals returns true when both are null or the same reference, and
        /// false when only one is null. Otherwise it calls the Equals(object) override.
        /// </summary>
        public static bool operator ==(ConsumerDataType left, ConsumerDataType right)
        {
            return Equals(left, right);
        }

        public static bool operator !=(ConsumerDataType left, ConsumerDataType right)
        {
            return !Equals(left, right);
        }

        /// <summary>
        /// Fills the properties from columnValues through the shared map. No validation happens
        /// here, so the returned list is always empty.
        /// </summary>
        public IEnumerable<ValidationDetail> ParseLines(string[] columnValues)
        {
            EntityHelpers.SetProperties<ConsumerDataType>(this, ColumnToPropertyMap, columnValues);
            return new List<ValidationDetail>();
        }

        /// <summary>
        /// Builds column-index-to-text pairs from the same map, so a value that ParseLines read
        /// from column 20 is written back under key 20.
        /// </summary>
        public IDictionary<int, string> ToStringCollection()
        {
            return EntityHelpers.EntityToStringCollection<ConsumerDataType>(ColumnToPropertyMap, this);
        }

        public bool Equals(ConsumerDataType other)
        {
            // This uses the overloaded == above, which reaches object.Equals(other, null) and
            // returns without calling back into this method.
            if (other == null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            // Each pair goes through the static object.Equals, so two null strings match and a
            // null never matches a non-null string. Strings compare ordinally and
            // case-sensitively.
            return Equals(other.FirstName, FirstName)
                   && Equals(other.Surname, Surname)
                   && Equals(other.Pesel, Pesel)
                   && Equals(other.DocumentNumberType, DocumentNumberType)
                   && Equals(other.DocumentNumberValue, DocumentNumberValue)
                   && Equals(other.Citizenship, Citizenship)
                   && Equals(other.Country, Country)
                   && Equals(other.City, City)
                   && Equals(other.ZipCode, ZipCode)
                   && Equals(other.Street, Street)
                   && Equals(other.HouseNumber, HouseNumber)
                   && Equals(other.CorrespondenceCountry, CorrespondenceCountry)
                   && Equals(other.CorrespondenceCity, CorrespondenceCity)
                   && Equals(other.CorrespondenceZipCode, CorrespondenceZipCode)
                   && Equals(other.CorrespondenceStreet, CorrespondenceStreet)
                   && Equals(other.CorrespondenceHouseNumber, CorrespondenceHouseNumber);
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            // An exact type match is required, so an instance of a derived class never equals a
            // ConsumerDataType, even when every field is identical.
            if (obj.GetType() != typeof(ConsumerDataType))
            {
                return false;
            }

            return Equals((ConsumerDataType) obj);
        }

        public override int GetHashCode()
        {
            // Overflow from the repeated multiplication wraps instead of throwing. Null fields
            // contribute 0. For example, if only FirstName is set and its hash is h, the result is
            // h multiplied by 397 fifteen times, modulo 2^32.
            unchecked
            {
                int result = FirstName?.GetHashCode() ?? 0;
                result = (result * 397) ^ (Surname?.GetHashCode() ?? 0);
                result = (result * 397) ^ (Pesel?.GetHashCode() ?? 0);
                result = (result * 397) ^ (DocumentNumberType?.GetHashCode() ?? 0);
                result = (result * 397) ^ (DocumentNumberValue?.GetHashCode() ?? 0);
                result = (result * 397) ^ (Citizenship?.GetHashCode() ?? 0);
                result = (result * 397) ^ (Country?.GetHashCode() ?? 0);
                result = (result * 397) ^ (City?.GetHashCode() ?? 0);
                result = (result * 397) ^ (ZipCode?.GetHashCode() ?? 0);
                result = (result * 397) ^ (Street?.GetHashCode() ?? 0);
                result = (result * 397) ^ (HouseNumber?.GetHashCode() ?? 0);
                result = (result * 397) ^ (CorrespondenceCountry?.GetHashCode() ?? 0);
                result = (result * 397) ^ (CorrespondenceCity?.GetHashCode() ?? 0);
                result = (result * 397) ^ (CorrespondenceZipCode?.GetHashCode() ?? 0);
                result = (result * 397) ^ (CorrespondenceStreet?.GetHashCode() ?? 0);
                result = (result * 397) ^ (CorrespondenceHouseNumber?.GetHashCode() ?? 0);
                return result;
            }
        }
    }
}
