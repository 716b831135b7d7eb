using System;
using System.Globalization;

namespace CALRAZO.Protocols.Helpers
{
    public static class StringExtensions
    {
        /// <summary>
        /// Null for a null or blank text, else the text trimmed.
        /// </summary>
        public static string TrimmedOrNull(this string value)
        {
            return string.IsNullOrWhiteSpace(value) ? null : value.Trim();
        }

        /// <summary>
        /// Reads a date written as yyyy-MM-dd.
        /// </summary>
        public static DateTime ToDate(this string value)
        {
            return DateTime.ParseExact(value.Trim(), "yyyy-MM-dd", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Reads an amount written with a decimal comma or point and no grouping, e.g. "1234,50".
        /// </summary>
        public static decimal ToMoneyAmount(this string value)
        {
            return decimal.Parse(value.Trim().Replace(',', '.'), NumberStyles.Number, CultureInfo.InvariantCulture);
        }
    }
}
