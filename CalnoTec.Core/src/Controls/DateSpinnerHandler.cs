/*
 * Holds the date that a day, week or month spinner shows and moves it one period at a time. Init
 * sets the period and the first date. After that, CurrentDate, OnNext and OnPrevious snap each new
 * date through ConvertDate, rebuild the label and raise the callbacks. Only Init sets Period, and
 * ConvertDate, Step and UpdateLabel all switch on it.
 */
using System;
using System.ComponentModel;
using Consortium.App.Core;
using Consortium.Client.Core;
using CalnoTec.Core.Services;
using static CalnoTec.Core.Controls.DateSpinner;

namespace CalnoTec.Core.Controls
{
    /// <summary>
    /// Steps a date by day, week or month. Weeks start on the site's first day of the week and
    /// months on their first day; every change of CurrentDate raises OnUpdatedDate, and of DateLabel
    /// its PropertyChanged, so a bound label follows.
    /// </summary>
    public class DateSpinnerHandler : IDateSpinnerHandler, INotifyPropertyChanged
    {
        private readonly IStringService m_localiser;
        private readonly IModuleSettingsService m_moduleSettings;
        private DateTime m_currentDate;
        private string m_dateLabel;

        public event PropertyChangedEventHandler PropertyChanged;

        public DateSpinnerHandler(IStringService localiser, IConfigurationService config, IModuleSettingsService moduleSettings)
        {
            m_localiser = localiser;
            m_moduleSettings = moduleSettings;
        }

        public string DateLabel
        {
            get { return m_dateLabel; }
            set
            {
                m_dateLabel = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(DateLabel)));
            }
        }

        public DateTime CurrentDate
        {
            get { return m_currentDate; }
            set
            {
                // Snapping comes first, so the label and any OnUpdatedDate handler see the start
                // of the period and not the raw value.
                m_currentDate = ConvertDate(value);
                UpdateLabel();
                OnUpdatedDate?.Invoke();
            }
        }

        /// <summary>
        /// This reads the stored date without changing it. UpdateLabel uses it to find the last day
        /// of the week.
        /// </summary>
        public DateTime NextDate { get { return Step(m_currentDate, TimeDirection.Forwards); } }

        public DateTime PreviousDate { get { return Step(m_currentDate, TimeDirection.Backwards); } }

        public Action OnUpdatedDate { get; set; }

        public Action OnNextDate { get; set; }

        public Action OnPreviousDate { get; set; }

        public Action OnDatePickedFromPicker { get; set; }

        public TimePeriod Period { get; private set; }

        public int? WeekNumber
        {
            get
            {
                if (Period != TimePeriod.Week)
                {
                    return null;
                }
                // Under FirstFourDayWeek, week 1 is the first week that has at least four days in
                // the new year, counted from the site's first day.
                return System.Globalization.CultureInfo.CurrentCulture.Calendar.GetWeekOfYear(m_currentDate, System.Globalization.CalendarWeekRule.FirstFourDayWeek, FirstDayOfWeek);
            }
        }

        /// <summary>
        /// With forceDate the date is kept as given instead of snapped to the start of its period.
        /// </summary>
        public void Init(DateTime date, TimePeriod period, bool forceDate = false)
        {
            Period = period;
            // A forced date skips the setter, so it keeps its time and weekday only until the next
            // OnNext, OnPrevious or CurrentDate set snaps it.
            m_currentDate = forceDate ? date : ConvertDate(date);
            UpdateLabel();
            OnUpdatedDate?.Invoke();
        }

        public void OnNext()
        {
            // The setter raises OnUpdatedDate before OnNextDate runs.
            CurrentDate = NextDate;
            OnNextDate?.Invoke();
        }

        public void OnPrevious()
        {
            CurrentDate = PreviousDate;
            OnPreviousDate?.Invoke();
        }

        public DateTime ConvertDate(DateTime date)
        {
            switch (Period)
            {
                case TimePeriod.Week:
                    // The +7 keeps the left operand of % non-negative, because C# % takes the sign
                    // of the dividend. With Monday first, a Sunday gives (0 - 1 + 7) % 7 = 6, so
                    // the date goes back six days to the Monday.
                    return date.Date.AddDays(-(((int)date.DayOfWeek - (int)FirstDayOfWeek + 7) % 7));
                case TimePeriod.Month:
                    return new DateTime(date.Year, date.Month, 1);
                default:
                    return date.Date;
            }
        }

        private DayOfWeek FirstDayOfWeek
        {
            // The week starts on Monday when there is no module settings service.
            get { return m_moduleSettings?.FirstDayOfWeek.DayOfWeek ?? DayOfWeek.Monday; }
        }

        private DateTime Step(DateTime date, TimeDirection direction)
        {
            switch (Period)
            {
                case TimePeriod.Week:
                    return date.AddDays(7 * (int)direction);
                case TimePeriod.Month:
                    // AddMonths clamps the day to the length of the target month, so a forced 31
                    // January becomes 28 or 29 February. Snapped dates fall on the 1st and are not
                    // changed by this.
                    return date.AddMonths((int)direction);
                default:
                    return date.AddDays((int)direction);
            }
        }

        private void UpdateLabel()
        {
            switch (Period)
            {
                case TimePeriod.Week:
                    // The second date is the day before the next week starts, e.g. Monday 11th to
                    // Sunday 17th. The second argument of Get is the fallback format.
                    DateLabel = string.Format(m_localiser.Get("datespinner_week_format", "{0:d} - {1:d}"), m_currentDate, NextDate.AddDays(-1));
                    break;
                case TimePeriod.Month:
                    DateLabel = m_currentDate.ToString(m_localiser.Get("datespinner_month_format", "MMMM yyyy"));
                    break;
                default:
                    DateLabel = m_currentDate.ToString(m_localiser.Get("datespinner_day_format", "D"));
                    break;
            }
        }
    }
}
