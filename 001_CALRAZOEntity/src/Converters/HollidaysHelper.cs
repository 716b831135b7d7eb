/*
 * Decides whether a date is a non-working day. Weekends and a list of fixed day-and-month holidays
 * are checked first. Then two days derived from the Gregorian Easter date, computed for the date's
 * own year, are checked.
 */
using System;
using System.Collections.Generic;

namespace CALRAZO.Entity.Converters
{
    public static class HollidaysHelper
    {
        #region IsFreeDay

        public static bool IsFreeDay(DateTime date)
        {
            //Niedziele
            if (date.DayOfWeek == DayOfWeek.Sunday)
            {
                return true;
            }

            //Soboty
            if (date.DayOfWeek == DayOfWeek.Saturday)
            {
                return true;
            }

            //Dni wolne w ciągu roku głównie o stałej dacie
            if (_freeeDays.Exists(x => x.Day == date.Day && x.Month == date.Month))
            {
                return true;
            }

            // Gauss's Easter rule, with the constants used for the years 1900 to 2099; Easter
            // falls d + e days after March 22. When d = 29 and e = 6, the sum would reach April
            // 26, and the correction below moves it back a week to April 19.
            int yearA = date.Year % 19;
            int yearB = date.Year % 4;
            int yearC = date.Year % 7;

            int d = (yearA * 19 + 24) % 30;
            int e = (2 * yearB + 4 * yearC + 6 * d + 5) % 7;

            if (d == 29 && e == 6)
                d -= 7;

            if (d == 28 && e == 6 && yearA > 10)
                d -= 7;

            DateTime easterDay = new DateTime(date.Year, 3, 22).AddDays(d + e);

            // Matches the day after Easter or the day 60 days after it; Easter Sunday itself is
            // already caught as a Sunday. DateTime equality includes the time of day, so these two
            // checks match only when the input is at midnight, unlike the weekday and fixed-date
            // checks.
            DateTime previousDay = date.AddDays(-1);
            if (previousDay == easterDay)
            {
                return true;
            }

            return (date.AddDays(-60) == easterDay);
        }
        #endregion

        #region _freeeDays
        private struct FreeDay
        {
            public int Day { get; set; }
            public int Month { get; set; }
            public string Description { get; set; }
        }

        /// <summary>
        /// Only Day and Month are compared, so each entry repeats every year; IsFreeDay never reads
        /// Description.
        /// </summary>
        private static List<FreeDay> _freeeDays = new List<FreeDay>
        {
            new FreeDay() { Day=1, Month=1, Description="Nowy Rok"},
            new FreeDay() { Day=6, Month=1, Description="Trzech króli"},
            new FreeDay() { Day=1, Month=5, Description="Święto pracy"},
            new FreeDay() { Day=3, Month=5, Description="Święto konstytucji"},
            new FreeDay() { Day=15, Month=8, Description="Wniebowzięcie NMP"},
            new FreeDay() { Day=1, Month=11, Description="Wszystkich świetych"},
            new FreeDay() { Day=11, Month=11, Description="Święto Niepodległości"},
            new FreeDay() { Day=25, Month=12, Description="Boże Narodzenie I"},
            new FreeDay() { Day=26, Month=12, Description="Boże Narodzenie II"},
        };

        #endregion
        
    }
}
