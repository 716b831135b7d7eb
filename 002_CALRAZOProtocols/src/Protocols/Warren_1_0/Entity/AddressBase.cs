/*
 * Holds a country code and four free-text address lines, with value equality that ignores case.
 * Line2 is read as "building/flat", split on '/'. Equals and GetHashCode use the same five fields
 * and the same ordinal case-insensitive comparison, so equal instances hash alike in sets and
 * dictionaries.
 */
using System;
using CALRAZO.Protocols.Warren_1_0.Entity;

namespace CALRAZO.Protocols
{
    /// <summary>
    /// The address lines (and country code) that the CSV protocols' address columns map to.
    /// </summary>
    public class AddressBase : IAddress
    {
        public string CountryCode { get; set; }
        public string Line1 { get; set; }
        public string Line2 { get; set; }
        public string Line3 { get; set; }
        public string Line4 { get; set; }

        /// <summary>
        /// True only when all four lines are null or empty; CountryCode is not checked, so an
        /// address with only a country code counts as empty.
        /// </summary>
        public bool IsEmpty()
        {
            return string.IsNullOrEmpty(Line1)
                   && string.IsNullOrEmpty(Line2)
                   && string.IsNullOrEmpty(Line3)
                   && string.IsNullOrEmpty(Line4);
        }

        /// <summary>
        /// Always four entries in line order, nulls kept.
        /// </summary>
        public string[] ToLines()
        {
            return new[] { Line1, Line2, Line3, Line4 };
        }

        #region IStreet

        /// <summary>
        /// For "12/3" returns "12"; without a '/', all of Line2 is the building number.
        /// </summary>
        public string GetBuildingNumber()
        {
            if (string.IsNullOrEmpty(Line2))
            {
                return string.Empty;
            }
            else if (!Line2.Contains(SplitSign.ToString()))
            {
                return Line2;
            }
            return Line2.Split(SplitSign)[0];
        }

        /// <summary>
        /// For "12/3" returns "3"; for "12/3/4" only the second segment "3"; for "12/" an empty
        /// string.
        /// </summary>
        public string GetFlatNumber()
        {
            if (string.IsNullOrEmpty(Line2))
            {
                return string.Empty;
            }
            else if (!Line2.Contains(SplitSign.ToString()))
            {
                return string.Empty;
            }
            return Line2.Split(SplitSign)[1];
        }

        private const char SplitSign = '/';

        #endregion

        /// <summary>
        /// Null equals null per field; other is dereferenced, so it must not be null, which
        /// Equals(object) ensures.
        /// </summary>
        protected bool Equals(AddressBase other)
        {
            return string.Equals(this.CountryCode, other.CountryCode, StringComparison.OrdinalIgnoreCase)
                   && string.Equals(this.Line1, other.Line1, StringComparison.OrdinalIgnoreCase)
                   && string.Equals(this.Line2, other.Line2, StringComparison.OrdinalIgnoreCase)
                   && string.Equals(this.Line3, other.Line3, StringComparison.OrdinalIgnoreCase)
                   && string.Equals(this.Line4, other.Line4, StringComparison.OrdinalIgnoreCase);
        }

        public override bool Equals(object obj)
        {
            if (obj is null)
            {
                return false;
            }
            if (ReferenceEquals(this, obj))
            {
                return true;
            }
            // Runtime types must match exactly, so a derived instance never equals a base one with
            // the same lines.
            if (obj.GetType() != this.GetType())
            {
                return false;
            }
            return Equals((AddressBase)obj);
        }

        public override int GetHashCode()
        {
            // Multiply-and-XOR may overflow; unchecked lets it wrap instead of throwing. A null
            // field adds 0, and the OrdinalIgnoreCase comparer makes "Main St" and "MAIN ST" hash
            // alike, matching Equals.
            unchecked
            {
                var hashCode = (this.Line1 != null ? StringComparer.OrdinalIgnoreCase.GetHashCode(this.Line1) : 0);
                hashCode = (hashCode * 397) ^ (this.Line2 != null ? StringComparer.OrdinalIgnoreCase.GetHashCode(this.Line2) : 0);
                hashCode = (hashCode * 397) ^ (this.Line3 != null ? StringComparer.OrdinalIgnoreCase.GetHashCode(this.Line3) : 0);
                hashCode = (hashCode * 397) ^ (this.Line4 != null ? StringComparer.OrdinalIgnoreCase.GetHashCode(this.Line4) : 0);
                hashCode = (hashCode * 397) ^ (this.CountryCode != null ? StringComparer.OrdinalIgnoreCase.GetHashCode(this.CountryCode) : 0);
                return hashCode;
            }
        }
    }
}
