/*
 * Converts a DateTime to Unix milliseconds, moving local times to UTC first and truncating the
 * sub-millisecond fraction.
 */
using System;

namespace bralania.god.basal
{
	public static class Times
	{
		private static readonly DateTime EPOCH = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

		/// <summary>
		/// 时间戳: 自1970-01-01(UTC)起的毫秒数
		/// </summary>
		public static long GetTime(DateTime time)
		{
			return (long)(time.ToUniversalTime() - EPOCH).TotalMilliseconds;
		}
	}
}
