using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using Consortium.Client.Core;
using CalnoTec.Core.Models.Holiday;
using TinyIoC;

namespace CalnoTec.Core.Converters
{
    /// <summary>
    /// The display converters the app registers by name for its layouts' bindings.
    /// </summary>
    public class HolidayRequestAuditCommentConverter : BindingValueConverter<HolidayRequest, string>
    {
        /// <summary>The request's own comment, else the latest audit comment.</summary>
        protected override string Convert(HolidayRequest source, object parameter)
        {
            if (source == null)
                return string.Empty;
            return !string.IsNullOrEmpty(source.MainComment) ? source.MainComment : source.Audits?.Where(a => !string.IsNullOrEmpty(a.Comment)).OrderBy(a => a.Timestamp).LastOrDefault()?.Comment ?? string.Empty;
        }
    }

    /// <summary>An empty value shows the localised text the parameter names (or "-").</summary>
    public class EmptyStringConverter : BindingValueConverter<object, string>
    {
        protected override string Convert(object source, object parameter)
        {
            var text = source?.ToString();
            return !string.IsNullOrWhiteSpace(text) ? text : parameter is string key ? TinyIoCContainer.Current.Resolve<IStringService>().Get(key) : "-";
        }
    }

    /// <summary>Empty text becomes null.</summary>
    public class EmptyStringOrNullConverter : BindingValueConverter<string, string>
    {
        protected override string Convert(string source, object parameter) => string.IsNullOrWhiteSpace(source) ? null : source;
    }

    /// <summary>Name, relationship and phone of an emergency contact, joined by line breaks.</summary>
    public class NextOfKinToStringConverter : BindingValueConverter<object, string>
    {
        protected override string Convert(object source, object parameter)
        {
            if (source == null)
                return string.Empty;
            var values = new[] { "Name", "Relationship", "PhoneNumber" }.Select(n => source.GetType().GetProperty(n)?.GetValue(source) as string).Where(v => !string.IsNullOrEmpty(v));
            return string.Join(Environment.NewLine, values);
        }
    }

    /// <summary>"Week N" for a rotation week number.</summary>
    public class ScheduleRequirementWeekNumberConverter : BindingValueConverter<int, string>
    {
        protected override string Convert(int source, object parameter) => string.Format(TinyIoCContainer.Current.Resolve<IStringService>().Get("employeeschedulerequirements_week"), source);
    }

    /// <summary>A short day or month name ("Mon", "Jan") to its full name.</summary>
    public class ShortToLongFrequencyConverter : BindingValueConverter<string, string>
    {
        protected override string Convert(string source, object parameter)
        {
            var format = CultureInfo.CurrentCulture.DateTimeFormat;
            var day = Array.FindIndex(format.AbbreviatedDayNames, d => string.Equals(d, source, StringComparison.OrdinalIgnoreCase));
            if (day >= 0)
                return format.DayNames[day];
            var month = Array.FindIndex(format.AbbreviatedMonthNames, m => m.Length > 0 && string.Equals(m, source, StringComparison.OrdinalIgnoreCase));
            return month >= 0 ? format.MonthNames[month] : source;
        }
    }

    /// <summary>A number without trailing zeros ("7.50" shows "7.5").</summary>
    public class TrimmedDecimalConverter : BindingValueConverter<decimal, string>
    {
        protected override string Convert(decimal source, object parameter) => source.ToString("0.##", CultureInfo.CurrentCulture);
    }

    /// <summary>Text in the case the parameter names: "upper", "lower" or "title".</summary>
    public class StringCaseConverter : BindingValueConverter<string, string>
    {
        protected override string Convert(string source, object parameter)
        {
            switch ((parameter as string ?? string.Empty).ToLowerInvariant())
            {
                case "upper": return source?.ToUpper();
                case "lower": return source?.ToLower();
                case "title": return source == null ? null : CultureInfo.CurrentCulture.TextInfo.ToTitleCase(source.ToLower());
                default: return source;
            }
        }
    }

    /// <summary>A time as the user's time format shows it.</summary>
    public class DateTimeToCustomTimeStringConverter : BindingValueConverter<DateTime, string>
    {
        protected override string Convert(DateTime source, object parameter) => TinyIoCContainer.Current.Resolve<ITimeFormatService>().FormatTime(source);
    }

    public class NullableDateTimeToCustomTimeStringConverter : BindingValueConverter<DateTime?, string>
    {
        protected override string Convert(DateTime? source, object parameter) => source.HasValue ? TinyIoCContainer.Current.Resolve<ITimeFormatService>().FormatTime(source.Value) : string.Empty;
    }

    public class TimeSpanToCustomTimeStringConverter : BindingValueConverter<TimeSpan, string>
    {
        protected override string Convert(TimeSpan source, object parameter) => TinyIoCContainer.Current.Resolve<ITimeFormatService>().FormatTimespan(source);
    }

    /// <summary>"start - end" of anything with Start and End times.</summary>
    public class RequestedShiftToStartEndTimeStringConverter : BindingValueConverter<object, string>
    {
        protected override string Convert(object source, object parameter)
        {
            var start = source?.GetType().GetProperty("Start")?.GetValue(source) as DateTime?;
            var end = source?.GetType().GetProperty("End")?.GetValue(source) as DateTime?;
            var format = TinyIoCContainer.Current.Resolve<ITimeFormatService>();
            return start.HasValue && end.HasValue ? format.FormatTime(start.Value) + " - " + format.FormatTime(end.Value) : string.Empty;
        }
    }

    /// <summary>A fraction as a percentage (0.25 shows "25%").</summary>
    public class DecimalToPercentConverter : BindingValueConverter<decimal, string>
    {
        protected override string Convert(decimal source, object parameter) => source.ToString("0.##%", CultureInfo.CurrentCulture);
    }

    /// <summary>The dates of a time-off request and, for part days, its times.</summary>
    public class TimeOffPeriodToStringConverter : BindingValueConverter<HolidayRequest, string>
    {
        protected override string Convert(HolidayRequest source, object parameter) => source == null ? string.Empty : source.IsPartialTimeOff ? source.DateRange + " " + source.FromTime + " - " + source.ToTime : source.DateRange;
    }

    /// <summary>The request's type and its localised status.</summary>
    public class TimeOffTypeAndApprovalToStringConverter : BindingValueConverter<HolidayRequest, string>
    {
        protected override string Convert(HolidayRequest source, object parameter) => source == null ? string.Empty : source.RequestType + " - " + new HolidayRequestToStatusStringConverter().Convert(source);
    }

    /// <summary>A date in the format the parameter gives (short date by default).</summary>
    public class StringFromDateTimeConverter : BindingValueConverter<DateTime, string>
    {
        protected override string Convert(DateTime source, object parameter) => source.ToString(parameter as string ?? "d", CultureInfo.CurrentCulture);
    }

    /// <summary>A date in the user's date format; none shows empty.</summary>
    public class StringFromNullableDateTimeWithDateFormatConverter : BindingValueConverter<DateTime?, string>
    {
        protected override string Convert(DateTime? source, object parameter) => source.HasValue ? source.Value.ToString(parameter as string ?? TinyIoCContainer.Current.Resolve<ITimeFormatService>().DateFormatString, CultureInfo.CurrentCulture) : string.Empty;
    }

    /// <summary>The item at the index the parameter gives.</summary>
    public class StringFromArrayByIndexConverter : BindingValueConverter<IList, string>
    {
        protected override string Convert(IList source, object parameter)
        {
            int index;
            return source != null && int.TryParse(parameter?.ToString(), out index) && index >= 0 && index < source.Count ? source[index]?.ToString() : string.Empty;
        }
    }

    /// <summary>The value in the composite format the parameter gives ("{0}" by default), e.g. "{0:0.00}".</summary>
    public class StringFromFormatConverter : BindingValueConverter<object, string>
    {
        protected override string Convert(object source, object parameter) => string.Format(CultureInfo.CurrentCulture, parameter as string ?? "{0}", source);
    }

    /// <summary>The items joined with the parameter (", " by default).</summary>
    public class StringByJoiningArrayWithSeparatorConverter : BindingValueConverter<IEnumerable, string>
    {
        protected override string Convert(IEnumerable source, object parameter) => source == null ? string.Empty : string.Join(parameter as string ?? ", ", source.Cast<object>());
    }

    /// <summary>The localised label of an availability tab ("employeeschedulerequirements_tab_" and the tab's name).</summary>
    public class EmployeeScheduleRequirementsTabLabelConverter : BindingValueConverter<CalnoTec.Core.Models.Availability.ScheduleRequirementTabType, string>
    {
        protected override string Convert(CalnoTec.Core.Models.Availability.ScheduleRequirementTabType source, object parameter) => TinyIoCContainer.Current.Resolve<IStringService>().Get("employeeschedulerequirements_tab_" + source.ToString().ToLowerInvariant());
    }
}
