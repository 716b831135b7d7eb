using System;

namespace CALRAZO.Protocols.Common
{
	/// <summary>
	/// The clock of CALRAZO.Entity under the name that the protocols use, so both read one time.
	/// </summary>
	public static class DateTimeProvider
	{
		public static DateTime Now
		{
			get { return CALRAZO.Entity.DateTimeProvider.Now; }
		}
	}
}
