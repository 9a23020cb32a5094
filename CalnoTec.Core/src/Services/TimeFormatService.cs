/*
 * Formats with the current culture's patterns, read afresh on each call so a culture change
 * applies at once.
 */
using System;
using System.Globalization;

namespace CalnoTec.Core.Services
{
    /// <summary>
    /// Dates and times in the current culture's short patterns.
    /// </summary>
    public class TimeFormatService : ITimeFormatService
    {
        private static DateTimeFormatInfo Format { get { return CultureInfo.CurrentCulture.DateTimeFormat; } }

        public string TimePickerLocale { get { return CultureInfo.CurrentCulture.Name; } }

        public string DateFormatString { get { return Format.ShortDatePattern; } }

        public string FormatDateTime(DateTime dateTime)
        {
            return dateTime.ToString(Format.ShortDatePattern + " " + Format.ShortTimePattern);
        }

        public string FormatTime(DateTime dateTime)
        {
            return dateTime.ToString(Format.ShortTimePattern);
        }

        public string FormatTimespan(TimeSpan timespan)
        {
            // A span shows as a time of day by adding it to DateTime.MinValue: 9h30 gives 09:30 in
            // a 24-hour culture, and 25h wraps to 01:00.
            return FormatTime(DateTime.MinValue.Add(timespan));
        }
    }
}
