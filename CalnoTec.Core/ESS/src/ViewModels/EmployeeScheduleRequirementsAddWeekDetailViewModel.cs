using System;
using System.Collections.Generic;
using System.Linq;
using Consortium.App.Core;
using Consortium.Client.Core;
using Consortium.Controls.Core;
using CalnoTec.Core.ESS.Services;
using CalnoTec.Core.Models.Availability;
using CalnoTec.Core.ViewModels;

namespace CalnoTec.Core.ESS.ViewModels
{
    /// <summary>
    /// One week of an availability request: its day rows, which picker is open, and whether there are
    /// unsaved changes. Returns the week to the caller as "weekData".
    /// </summary>
    public class EmployeeScheduleRequirementsAddWeekDetailViewModel : WFMViewModel
    {
        protected enum PickerType
        {
            None,
            Start,
            End,
            FromTime,
            ToTime
        }

        protected readonly ESSModuleSettingsService m_moduleSettings;
        protected readonly ViewShowType m_selectorShowType;
        protected object m_pickerEntry;

        bool m_canSave;
        EmployeeAvailabilityRequestWeek m_weekData;

        protected override string AnalyticsViewModelName => "ESS: Schedule Requirements (Week)";

        protected PickerType PickType { get; set; }

        /// <summary>
        /// When false, closing sends nothing back to the caller.
        /// </summary>
        public bool SetReturnParams { get; set; } = true;

        public bool CanSave
        {
            get => m_canSave;
            set
            {
                m_canSave = value;
                RaisePropertyChanged(() => CanSave);
            }
        }

        public EmployeeAvailabilityRequestWeek WeekData
        {
            get => m_weekData;
            set
            {
                m_weekData = value;
                RaisePropertyChanged(() => WeekData);
            }
        }

        protected virtual bool AllRequirementsAreValid => WeekData == null || WeekData.AllRequirementsAreValid;

        public EmployeeScheduleRequirementsAddWeekDetailViewModel(IConfigurationService configuration, IStringService stringService, IMobileDevice device, ESSModuleSettingsService moduleSettings)
            : base(configuration, stringService)
        {
            m_moduleSettings = moduleSettings;
            m_selectorShowType = device.Platform == Platform.Phone ? ViewShowType.Cover : ViewShowType.Modal;
        }

        public override void OnViewInit(IConfiguration values)
        {
            base.OnViewInit(values);
            if (values != null && values.HasValue("weekData"))
            {
                WeekData = values.GetObject<EmployeeAvailabilityRequestWeek>("weekData");
            }
        }

        /// <summary>
        /// The week at position index of a rotation counted from rotation week weekNumber (1-based;
        /// below 1 when unknown). Data with one column per day (weekNumber -1) uses that column.
        /// </summary>
        protected EmployeeAvailabilityRequestWeek CreateDataForWeek(EmployeeAvailabilityRequestModel data, int weekNumber, int index)
        {
            var week = data.NumberOfWeeks < 2 ? -1 : weekNumber < 1 ? index + 1 : (weekNumber - 1 + index) % data.NumberOfWeeks + 1;
            return new EmployeeAvailabilityRequestWeek { WeekId = index + 1, AssociatedWeekData = CreateDays(data.DayRows, week), FixedShiftWeekData = CreateDays(data.FixedShifts, week) };
        }

        /// <summary>
        /// A day shows one entry per time span; an all-day or unavailable day one entry without times.
        /// </summary>
        List<EmployeeAvailabilityRequestDayRowDetailSection> CreateDays(List<EmployeeAvailabilityRequestDayRow> rows, int week)
        {
            return (rows ?? new List<EmployeeAvailabilityRequestDayRow>()).Select(row =>
            {
                var column = row.WeekColumns?.FirstOrDefault(c => week == -1 || c.WeekNumber == week);
                var spans = column?.TimeSpans?.Where(t => t != null).ToList() ?? new List<EmployeeAvailabilityRequestDayRange>();
                var allDay = column?.AvailabilityRangeType == AvailabilityRangeType.AllDay;
                var entries = column?.AvailabilityRangeType == AvailabilityRangeType.Session && spans.Count > 0
                    ? spans.Select(t => new EmployeeAvailabilityRequestWeekColumnDetailEntry { AvailabilityRangeType = EmployeeAvailabilityRangeType.Partial, TimeSpans = new List<EmployeeAvailabilityRequestDayRange> { t }, From = t.Start ?? TimeSpan.Zero, To = t.End ?? TimeSpan.Zero, IsFixedShift = t.IsFixedShift, JobList = t.JobList }).ToList()
                    : new List<EmployeeAvailabilityRequestWeekColumnDetailEntry> { new EmployeeAvailabilityRequestWeekColumnDetailEntry { AvailabilityRangeType = allDay ? EmployeeAvailabilityRangeType.AllDay : EmployeeAvailabilityRangeType.None, IsEmptyEntry = !allDay, EmptyString = allDay ? null : Localiser.Get("employeeschedulerequirements_unavailable") } };
                return new EmployeeAvailabilityRequestDayRowDetailSection { Day = row.DayOfWeek, IsAllDay = allDay, Entries = entries };
            }).ToList();
        }

        /// <summary>
        /// A picked time (the picker's "date") becomes the from or to time of the entry it was
        /// opened for, and the entry a span of those times.
        /// </summary>
        public override void OnViewWillReturn(IConfiguration values)
        {
            base.OnViewWillReturn(values);
            if (!(m_pickerEntry is EmployeeAvailabilityRequestWeekColumnDetailEntry entry) || !values.HasValue("date") || !DateTime.TryParse(values.GetString("date"), out var time))
            {
                return;
            }
            if (PickType == PickerType.FromTime)
            {
                entry.From = time.TimeOfDay;
            }
            else if (PickType == PickerType.ToTime)
            {
                entry.To = time.TimeOfDay;
            }
            SetSpan(entry);
            PickType = PickerType.None;
            m_pickerEntry = null;
        }

        /// <summary>The cells' first command: the entry's from time through the time picker.</summary>
        public void OnFromTime(EmployeeAvailabilityRequestWeekColumnDetailEntry entry)
        {
            ShowTimePicker(entry, PickerType.FromTime, entry.From, "select_start_time");
        }

        /// <summary>The cells' second command: the entry's to time through the time picker.</summary>
        public void OnToTime(EmployeeAvailabilityRequestWeekColumnDetailEntry entry)
        {
            ShowTimePicker(entry, PickerType.ToTime, entry.To, "select_end_time");
        }

        void ShowTimePicker(EmployeeAvailabilityRequestWeekColumnDetailEntry entry, PickerType type, TimeSpan time, string title)
        {
            m_pickerEntry = entry;
            PickType = type;
            ShowViewModel<WFMDatePickerViewModel>(new
            {
                title = Localiser.Get(title),
                mode = DatePickerMode.Time,
                minuteInterval = 15,
                initialDate = DateTime.Today.Add(time)
            }, m_selectorShowType);
        }

        /// <summary>The cells' fourth command: removes the entry; a day left with none is unavailable.</summary>
        public void OnDeleteEntry(EmployeeAvailabilityRequestWeekColumnDetailEntry entry)
        {
            var day = WeekData?.AssociatedWeekData?.FirstOrDefault(d => d.Entries.Contains(entry));
            if (day == null)
            {
                return;
            }
            day.Entries.Remove(entry);
            if (day.Entries.Count == 0)
            {
                SetDay(day, false);
            }
            Changed();
        }

        /// <summary>The section's fifth command: the all-day switch turns the day all day or unavailable.</summary>
        public void OnAllDayChanged(EmployeeAvailabilityRequestDayRowDetailSection day)
        {
            SetDay(day, !day.IsAllDay);
            Changed();
        }

        /// <summary>
        /// The section's sixth command: adds a span (09:00-17:00) to the day, in place of its
        /// all-day or unavailable entry.
        /// </summary>
        public void OnAddEntry(EmployeeAvailabilityRequestDayRowDetailSection day)
        {
            if (day.IsAllDay || day.Entries.Any(e => e.IsEmptyEntry))
            {
                day.Entries.Clear();
            }
            day.IsAllDay = false;
            var entry = new EmployeeAvailabilityRequestWeekColumnDetailEntry { From = TimeSpan.FromHours(9), To = TimeSpan.FromHours(17) };
            day.Entries.Add(entry);
            SetSpan(entry);
        }

        void SetDay(EmployeeAvailabilityRequestDayRowDetailSection day, bool allDay)
        {
            day.IsAllDay = allDay;
            day.Entries = new List<EmployeeAvailabilityRequestWeekColumnDetailEntry> { new EmployeeAvailabilityRequestWeekColumnDetailEntry { AvailabilityRangeType = allDay ? EmployeeAvailabilityRangeType.AllDay : EmployeeAvailabilityRangeType.None, IsEmptyEntry = !allDay, EmptyString = allDay ? null : Localiser.Get("employeeschedulerequirements_unavailable"), DayIsModified = true } };
        }

        void SetSpan(EmployeeAvailabilityRequestWeekColumnDetailEntry entry)
        {
            entry.AvailabilityRangeType = EmployeeAvailabilityRangeType.Partial;
            entry.TimeSpans = new List<EmployeeAvailabilityRequestDayRange> { new EmployeeAvailabilityRequestDayRange { Start = entry.From, End = entry.To } };
            entry.DayIsModified = true;
            Changed();
        }

        void Changed()
        {
            CanSave = true;
            RaisePropertyChanged(() => WeekData);
        }

        public void OnSave()
        {
            if (!AllRequirementsAreValid)
            {
                return;
            }
            CanSave = false;
            if (SetReturnParams)
            {
                Close(new { weekData = WeekData });
            }
            else
            {
                Close();
            }
        }
    }
}
