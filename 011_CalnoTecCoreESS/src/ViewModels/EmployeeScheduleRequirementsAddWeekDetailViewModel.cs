using System;
using System.Collections.Generic;
using System.Linq;
using Consortium.App.Core;
using Consortium.Client.Core;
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
            End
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
