/*
 * Fake IDateTimeProvider that replays preset times in order: each Add queues a local and a UTC
 * copy with milliseconds removed.
 */
using System;
using System.Collections.Generic;

namespace CALRAZO.Entity
{
	public class MultiMeasurementFakeDateTimeProvider : IDateTimeProvider
	{
		public void Add(DateTime time)
		{
			_times.Enqueue(time.AddMilliseconds(-time.Millisecond));
			_timesUtc.Enqueue(time.ToUniversalTime().AddMilliseconds(-time.ToUniversalTime().Millisecond));
		}

		public DateTime GetTime()
		{
			// The two queues are separate, so each added time can be read once in each form.
			// Reading more times than were added throws InvalidOperationException from
			// Queue.Dequeue.
			return _times.Dequeue();
		}

		public DateTime GetUtcTime()
		{
			return _timesUtc.Dequeue();
		}

		private readonly Queue<DateTime> _times = new Queue<DateTime>();
		private readonly Queue<DateTime> _timesUtc = new Queue<DateTime>();
	}
}
