/*
 * Converts local or unspecified times to UTC by subtracting the local offset, clamping to the
 * DateTime range instead of throwing, and formats times with seven fractional digits and a literal
 * Z.
 */
using Siesta.Extensions;
using System;

namespace Siesta.Extensions
{
	/*Extension class for converting date times , like to clamped utc*/
	internal static class DateTimeExtensions
	{
		public static string ToUtcString(this DateTime time)
		{
			return time.ToString("yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffff'Z'");
		}

		public static DateTime ToClampedUniversalTime(this DateTime time)
		{
			if (time.Kind == DateTimeKind.Utc)
			{
				return time;
			}

			// Near either end of the DateTime range, the shifted ticks can fall outside it, hence
			// the two checks below.
			long ticks = time.Ticks - TimeZoneInfo.Local.GetUtcOffset(time).Ticks;
			if (ticks > DateTime.MaxValue.Ticks)
			{
				return new DateTime(DateTime.MaxValue.Ticks, DateTimeKind.Utc);
			}
			if (ticks < DateTime.MinValue.Ticks)
			{
				return new DateTime(DateTime.MinValue.Ticks, DateTimeKind.Utc);
			}
			return new DateTime(ticks, DateTimeKind.Utc);
		}
	}
}
