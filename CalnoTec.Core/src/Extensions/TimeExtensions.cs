/*
 * Time helpers: rounding a span down to a 15-minute step, and reading start, end and duration from
 * a (start, end) tuple.
 */
using System;

namespace CalnoTec.Core.Extensions
{
    public static class TimeExtensions
    {
        public static TimeSpan SnapTo15Minutes(this TimeSpan span)
        {
            // The integer cast truncates toward zero: 37 minutes gives 30, and -37 gives -30.
            return TimeSpan.FromMinutes((int)(span.TotalMinutes / 15) * 15);
        }

        public static TimeSpan GetDuration(this Tuple<DateTime, DateTime> period)
        {
            return period.Item2.Subtract(period.Item1);
        }

        public static DateTime GetStart(this Tuple<DateTime, DateTime> period)
        {
            return period.Item1;
        }

        public static DateTime GetEnd(this Tuple<DateTime, DateTime> period)
        {
            return period.Item2;
        }
    }
}
