/*
 * Calendar date with no time part, kept as three integers each stored minus one, so a
 * default-constructed Date (and Empty) reads as year 1, month 1, day 1. Comparison, subtraction
 * and the Add methods convert to DateTime and do the work there, with Add cutting the result back
 * to a Date through FromDateTime. Equals and GetHashCode compare the stored fields directly.
 */
using System;

namespace CALRAZO.Entity
{
	[Serializable]
	public struct Date : IComparable<Date>
	{
		#region Constructors

		/// <summary>
		/// No range check here; a value such as month 13 is only rejected when ToDateTime builds a
		/// DateTime from it.
		/// </summary>
		public Date(int year, int month, int day)
		{
			_yearMinusOne = year - 1;
			_monthMinusOne = month - 1;
			_dayMinusOne = day - 1;
		}

		#endregion

		#region Static properties

		public static Date UtcNow
		{
			get { return FromDateTime(DateTime.UtcNow); }
		}

		public static Date Now
		{
			get { return FromDateTime(DateTime.Now); }
		}

		#endregion

		#region Properties

		public int Year
		{
			get => _yearMinusOne + 1;
			set => _yearMinusOne = value - 1;
		}

		public int Month
		{
			get => _monthMinusOne + 1;
			set => _monthMinusOne = value - 1;
		}

		public int Day
		{
			get => _dayMinusOne + 1;
			set => _dayMinusOne = value - 1;
		}

		#endregion

		#region Static methods

		public static Date FromDateTime(DateTime dateTime)
		{
			DateTime d = dateTime.Date;
			// dateTime.Date drops the time of day first, so 2024-03-05 23:59 becomes Year 2024,
			// Month 3, Day 5.
			return new Date {Year = d.Year, Month = d.Month, Day = d.Day};
		}

		#endregion

		#region Methods

		public DateTime ToDateTime()
		{
			return DateTime.SpecifyKind(new DateTime(Year, Month, Day), DateTimeKind.Unspecified);
		}

		public Date AddYears(int years)
		{
			return FromDateTime(ToDateTime().AddYears(years));
		}

		public Date AddMonths(int months)
		{
			// Follows DateTime.AddMonths, which clamps the day: January 31 plus one month gives
			// February 28 or 29.
			return FromDateTime(ToDateTime().AddMonths(months));
		}

		public Date AddDays(int days)
		{
			return FromDateTime(ToDateTime().AddDays(days));
		}

		#endregion

		public int CompareTo(Date other)
		{
			// Built on the DateTime-based operators, so it orders dates the same way as < and ==.
			if (this == other) return 0;
			if (this < other) return -1;
			return 1;
		}

		#region Operators

		public static TimeSpan operator -(Date date1, Date date2)
		{
			return date1.ToDateTime() - date2.ToDateTime();
		}

		public static bool operator <(Date date1, Date date2)
		{
			return date1.ToDateTime() < date2.ToDateTime();
		}

		public static bool operator >(Date date1, Date date2)
		{
			return date1.ToDateTime() > date2.ToDateTime();
		}

		public static bool operator <=(Date date1, Date date2)
		{
			return date1.ToDateTime() <= date2.ToDateTime();
		}

		public static bool operator >=(Date date1, Date date2)
		{
			return date1.ToDateTime() >= date2.ToDateTime();
		}

		public static bool operator ==(Date date1, Date date2)
		{
			return date1.ToDateTime() == date2.ToDateTime();
		}

		public static bool operator !=(Date date1, Date date2)
		{
			return date1.ToDateTime() != date2.ToDateTime();
		}

		#endregion

		public override string ToString()
		{
			// Formats with the current culture's short date pattern.
			return ToDateTime().ToShortDateString();
		}

		#region -- Equals --

		public bool Equals(Date other)
		{
			return _yearMinusOne == other._yearMinusOne && _monthMinusOne == other._monthMinusOne &&
			       _dayMinusOne == other._dayMinusOne;
		}

		/// <inheritdoc />
		public override bool Equals(object obj)
		{
			if (ReferenceEquals(null, obj))
				return false;
			if (!(obj is Date))
				return false;
			var other = (Date) obj;
			return Equals(other);
		}

		/// <inheritdoc />
		public override int GetHashCode()
		{
			unchecked
			{
				// Fields are mixed as ((year-1) * 397) ^ (month-1), then that result * 397 ^
				// (day-1), so equal field values always give equal hashes, matching Equals.
				int result = _yearMinusOne;
				result = result * 397 ^ _monthMinusOne;
				result = result * 397 ^ _dayMinusOne;
				return result;
			}
		}

		#endregion

		public static Date Empty = new Date();

		private int _yearMinusOne;
		private int _monthMinusOne;
		private int _dayMinusOne;
	}
}
