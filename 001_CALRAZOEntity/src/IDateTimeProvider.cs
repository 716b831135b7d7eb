/*
 * Supplies the current local time and UTC time through an interface.
 */
using System;

namespace CALRAZO.Entity
{
	public interface IDateTimeProvider
	{
		DateTime GetTime();
		DateTime GetUtcTime();
	}
}
