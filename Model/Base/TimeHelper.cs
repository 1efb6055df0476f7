/*
 * Clock helpers on UTC wall time.
 */
using System;

namespace ETModel
{
	public static class TimeHelper
	{
		private static readonly long epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).Ticks;

		/// <summary>Milliseconds since 1970 (UTC).</summary>
		public static long Now()
		{
			// A tick is 100 ns, so dividing by 10000 gives milliseconds.
			return (DateTime.UtcNow.Ticks - epoch) / 10000;
		}

		public static long ClientNow()
		{
			return Now();
		}

		public static long ClientNowSeconds()
		{
			return Now() / 1000;
		}
	}
}
