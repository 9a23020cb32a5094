/*
 * Contract for formatting date-times, times and time spans as strings, with the date format and
 * the picker locale.
 */
using System;

namespace CalnoTec.Core
{
    public interface ITimeFormatService
    {
        string TimePickerLocale { get; }

        string FormatDateTime(DateTime dateTime);
        string FormatTime(DateTime dateTime);
        string FormatTimespan(TimeSpan timespan);
        string DateFormatString { get; }
    }
}
