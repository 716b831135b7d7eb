using System;

namespace CALRAZO.Protocols.Helpers
{
    public static class DateTimeExtensions
    {
        /// <summary>
        /// The date as yyyy-MM-dd, or an empty string for the default date that stands for a date
        /// not given.
        /// </summary>
        public static string ToShortDateStringWithIgnoreDefaultDate(this DateTime value)
        {
            return value == default(DateTime) ? string.Empty : value.ToString("yyyy-MM-dd");
        }
    }
}
