using CALRAZO.Protocols.Helpers;
using CALRAZO.Protocols.Resource;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace CALRAZO.Protocols.Neal_1_0.Entity
{
    /// <summary>
    /// Takip Edilen Alacak nesnesi
    /// </summary>
    /// <remarks>BaseDataType interface'inden implemente edilmistir</remarks>
    public class PObligation : IBaseDataType, IEquatable<PObligation>
    {
        /// <summary>
        /// Sutun eslemelerini olusturur
        /// </summary>
        static PObligation()
        {
            // Maps each property to its column position in a line. The amounts, currency, dates
            // and instalment count are kept as raw text with no parsing or validation here.
            ColumnToPropertyMap = new Dictionary<Expression<Func<PObligation, object>>, int>
            {
                { p => p.ObligationId, 9 },
                { p => p.Reason, 33 },
                { p => p.OtherReason, 34 },
                { p => p.DebtAmount, 35 },
                { p => p.TotalDebt, 36 },
                { p => p.Currency, 37 },
                { p => p.DueDate, 38 },
                { p => p.PaidDate, 39 },
                { p => p.SumOfInstallments, 40 }
            };
        }

        /// <summary>
        /// Sutun degerleri ve hangi alana denk geldikleri
        /// </summary>
        public static Dictionary<Expression<Func<PObligation, object>>, int> ColumnToPropertyMap { get; private set; }

        /// <summary>
        /// Alacagin referansi
        /// </summary>
        public string ObligationId { get; set; }

        /// <summary>
        /// Alacagin Sebebi
        /// </summary>
        public string Reason { get; set; }

        /// <summary>
        /// Alacagin sebebi diger kategorisindeyse bu alan doldurulur.
        /// </summary>
        public string OtherReason { get; set; }

        /// <summary>
        /// Alacagin miktari
        /// </summary>
        public string DebtAmount { get; set; }

        /// <summary>
        /// Kanunu takip tasfiyelerden sonraki borcu
        /// </summary>
        public string TotalDebt { get; set; }

        /// <summary>
        /// Birim. TL, EURO vb
        /// </summary>
        public string Currency { get; set; }

        /// <summary>
        /// Vade edilis tarihi
        /// </summary>
        public string DueDate { get; set; }

        /// <summary>
        /// Odenmis tarihi
        /// </summary>
        public string PaidDate { get; set; }

        /// <summary>
        /// Kaac defada odenecegi
        /// </summary>
        public string SumOfInstallments { get; set; }

        #region -[IEquatable Members]-

        /// <summary>
        ///     Operator ==
        /// </summary>
        /// <param name="left">left Value</param>
        /// <param name="right">right Value</param>
        /// <returns>True/False</returns>
        public static bool operator ==(PObligation left, PObligation right)
        {
            // Calls the static object.Equals so nulls are handled without recursing into this
            // operator.
            return Equals(left, right);
        }

        /// <summary>
        ///     Operator !=
        /// </summary>
        /// <param name="left">left Value</param>
        /// <param name="right">right Value</param>
        /// <returns>True/False</returns>
        public static bool operator !=(PObligation left, PObligation right)
        {
            // Stays the exact negation of ==, so both operators always agree.
            return !Equals(left, right);
        }

        #endregion

        #region -[Interface Methods]-

        /// <summary>
        /// Data Objemize Line içerisinden atayalim
        /// </summary>
        /// <param name="columnValues"></param>
        public void ParseLines(string[] columnValues)
        {
            // Fills only the mapped columns. Reading unmapped positions is left to other records
            // parsing the same line.
            EntityHelpers.SetProperties(this, ColumnToPropertyMap, columnValues);
        }

        /// <summary>
        /// Sınıf instance'nın string koleksiyonu olarak geri döner
        /// </summary>
        /// <returns></returns>
        public IDictionary<int, string> ToStringCollection()
        {
            // Returns only this record's mapped columns, keyed by position.
            return EntityHelpers.EntityToStringDictionary(ColumnToPropertyMap, this);
        }
        #endregion

        #region -[IEquatable]-

        /// <summary>
        ///     Equals
        /// </summary>
        /// <param name="other">Object</param>
        /// <returns>True/False</returns>
        public bool Equals(PObligation other)
        {
            // `is null` skips the overloaded == so the check cannot recurse.
            if (other is null) return false;
            if (ReferenceEquals(this, other)) return true;
            // Every field is compared as text. For example, DebtAmount "100" and "100.00" are
            // unequal, and so are dates written in different formats.
            return string.Equals(ObligationId, other.ObligationId) && string.Equals(Reason, other.Reason) && string.Equals(OtherReason, other.OtherReason) && string.Equals(DebtAmount, other.DebtAmount) && string.Equals(TotalDebt, other.TotalDebt) && string.Equals(Currency, other.Currency) && string.Equals(DueDate, other.DueDate) && string.Equals(PaidDate, other.PaidDate) && string.Equals(SumOfInstallments, other.SumOfInstallments);
        }

        /// <inheritdoc />
        /// <summary>
        ///     Equals
        /// </summary>
        /// <param name="obj">Object</param>
        /// <returns>True/False</returns>
        public override bool Equals(object obj)
        {
            if (obj is null) return false;
            if (ReferenceEquals(this, obj)) return true;
            // Requires the exact same runtime type, so a derived instance never equals a base one.
            if (obj.GetType() != GetType()) return false;
            return Equals((PObligation)obj);
        }

        /// <inheritdoc />
        /// <summary>
        ///     Hashcode
        /// </summary>
        /// <returns>System.Int32.</returns>
        public override int GetHashCode()
        {
            // Overflow from the multiply by 397 wraps instead of throwing. A record with every
            // field null hashes to 0, since (0 * 397) ^ 0 = 0.
            unchecked
            {
                // The fields hashed here must match those compared in Equals. Changing a property
                // after the record is added to a hashed collection loses track of it.
                var hashCode = ObligationId != null ? ObligationId.GetHashCode() : 0;
                hashCode = (hashCode * 397) ^ (Reason != null ? Reason.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (OtherReason != null ? OtherReason.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (DebtAmount != null ? DebtAmount.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (TotalDebt != null ? TotalDebt.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (Currency != null ? Currency.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (DueDate != null ? DueDate.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (PaidDate != null ? PaidDate.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (SumOfInstallments != null ? SumOfInstallments.GetHashCode() : 0);
                return hashCode;
            }
        }

        #endregion
    }
}
