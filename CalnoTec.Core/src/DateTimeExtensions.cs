using System;

namespace CalnoTec.Core
{
    public static class DateTimeExtensions
    {
        /// <summary>
        /// The date of the first day of the date's week, moved by weekOffset weeks; e.g. with
        /// Monday first, Thursday 14th gives Monday 11th.
        /// </summary>
        public static DateTime GetStartOfWeek(this DateTime date, DayOfWeek firstDayOfWeek, int weekOffset = 0)
        {
            return date.Date.AddDays(-(((int)date.DayOfWeek - (int)firstDayOfWeek + 7) % 7) + 7 * weekOffset);
        }

        /// <summary>
        /// The date of the last day of the date's week.
        /// </summary>
        public static DateTime GetEndOfWeek(this DateTime date, DayOfWeek firstDayOfWeek)
        {
            return date.GetStartOfWeek(firstDayOfWeek).AddDays(6);
        }

        public static bool IsMidnight(this DateTime date)
        {
            return date.TimeOfDay == TimeSpan.Zero;
        }
    }
}
