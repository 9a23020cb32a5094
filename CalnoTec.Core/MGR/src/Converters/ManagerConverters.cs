using System;
using System.Globalization;
using System.Linq;
using Consortium.Client.Core;
using CalnoTec.Core.MGR.Models.DailyOverview;
using CalnoTec.Core.MGR.Services.Abstract;
using CalnoTec.Core.Models.Schedule;

namespace CalnoTec.Core.MGR.Converters
{
    /// <summary>The chosen filter values joined for a filter button; empty when none are chosen.</summary>
    public class FilterStringConverter : BindingValueConverter<string[], string>
    {
        protected override string Convert(string[] source, object parameter) => source == null ? string.Empty : string.Join(", ", source);
    }

    /// <summary>"start - end" of a shift in the app's time format; empty for a shift without times.</summary>
    public class ShiftSummaryTimeConverter : BindingValueConverter<ShiftSummary, string>
    {
        protected override string Convert(ShiftSummary source, object parameter)
        {
            if (source == null || source.Start == DateTime.MinValue)
                return string.Empty;
            var format = TinyIoC.TinyIoCContainer.Current.Resolve<ITimeFormatService>();
            return $"{format.FormatTime(source.Start)} - {format.FormatTime(source.End)}";
        }
    }

    /// <summary>The scheduled hours of a shift (or of one of its jobs, by index) as "0.00".</summary>
    public class ShiftSummaryDurationConverter : BindingValueConverter<EmployeeShift, string>
    {
        protected override string Convert(EmployeeShift source, object parameter)
        {
            var shift = source?.Shift;
            if (shift == null || shift.Start == DateTime.MinValue)
                return string.Empty;
            var index = parameter is int i ? i : -1;
            var hours = index >= 0 && shift.JobTimes != null && index < shift.JobTimes.Count ? shift.JobTimes[index].JobDuration.TotalHours : shift.ShiftDuration ?? (shift.End - shift.Start).TotalHours;
            return hours.ToString("0.00", CultureInfo.CurrentCulture);
        }
    }

    /// <summary>The time one job of a shift runs ("start - end"), by job index; the whole shift for index -1 or a single job.</summary>
    public class JobDetailTimeConverter : BindingValueConverter<ShiftSummary, string>
    {
        private readonly IStringService m_stringService;
        private readonly ITimeFormatService m_timeFormatService;
        private readonly IEffectiveStartTimeService m_effectiveStart;

        public JobDetailTimeConverter(IStringService stringService, ITimeFormatService timeFormatService, IEffectiveStartTimeService effectiveStart)
        {
            m_stringService = stringService;
            m_timeFormatService = timeFormatService;
            m_effectiveStart = effectiveStart;
        }

        protected override string Convert(ShiftSummary source, object parameter)
        {
            if (source == null || source.Start == DateTime.MinValue)
                return string.Empty;
            var index = parameter is int i ? i : -1;
            var end = index >= 0 && source.JobTimes != null && index < source.JobTimes.Count ? source.JobTimes[index].EndTime : source.End;
            return $"{m_timeFormatService.FormatTime(m_effectiveStart.EffectiveStart(source, index))} - {m_timeFormatService.FormatTime(end)}";
        }
    }

    /// <summary>The number of punch exceptions of a week, or the "none" text.</summary>
    public class WeeklyOverviewPunchExceptionsStringConverter : BindingValueConverter<int, string>
    {
        protected override string Convert(int source, object parameter) =>
            source > 0 ? source.ToString(CultureInfo.CurrentCulture) : TinyIoC.TinyIoCContainer.Current.Resolve<IStringService>().Get("weeklyoverview_no_exceptions");
    }

    /// <summary>The pay week starting on a date, as "start - end".</summary>
    public class PayAllocationWeekStringConverter : BindingValueConverter<DateTime, string>
    {
        protected override string Convert(DateTime source, object parameter) => $"{source:d} - {source.AddDays(6):d}";
    }

    /// <summary>An amount in the current culture's currency.</summary>
    public class MGRDecimalToCurrencyConverter : BindingValueConverter<decimal, string>
    {
        protected override string Convert(decimal source, object parameter) => source.ToString("C", CultureInfo.CurrentCulture);
    }

    /// <summary>An amount in whole units of the current culture's currency (half away from zero).</summary>
    public class MGRDecimalToRoundedCurrencyConverter : BindingValueConverter<decimal, string>
    {
        protected override string Convert(decimal source, object parameter) => Math.Round(source, MidpointRounding.AwayFromZero).ToString("C0", CultureInfo.CurrentCulture);
    }
}

// The daily overview cell imports this converter from the namespace it was shared under.
namespace CalnoTec.iOS.MGR.Converters
{
    /// <summary>The planned "start - end" of a timecard; the unscheduled text when it has no planned shift.</summary>
    public class DailyOverviewTimeConverter : BindingValueConverter<SiteTimecardEntry, string>
    {
        protected override string Convert(SiteTimecardEntry source, object parameter)
        {
            if (source == null)
                return string.Empty;
            if (!source.ShiftStartPlanned.HasValue)
                return TinyIoC.TinyIoCContainer.Current.Resolve<IStringService>().Get("manager_unscheduled");
            var format = TinyIoC.TinyIoCContainer.Current.Resolve<CalnoTec.Core.ITimeFormatService>();
            return $"{format.FormatTime(source.ShiftStartPlanned.Value)} - {format.FormatTime(source.ShiftEndPlanned.GetValueOrDefault())}";
        }
    }
}
