using System;

namespace CALRAZO.Entity
{
	/// <summary>
	/// The clock that the libraries read the current time from.
	/// </summary>
	public static class DateTimeProvider
	{
		public static DateTime Now
		{
			get { return DateTime.Now; }
		}
	}
}
