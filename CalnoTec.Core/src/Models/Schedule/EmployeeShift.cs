using PELDAVIK.WFM.API;
using System;
using System.Collections.Generic;
using System.Text;
using System.Linq;
using CalnoTec.Core.Common;
using Consortium.Client.Core;
using TinyIoC;
using CalnoTec.Core.Services;
using CalnoTec.Core.Converters;
using CalnoTec.Core.Models.Employee;
using PELDAVIK.WFM.API.Services.Abstract;

namespace CalnoTec.Core.Models.Schedule
{
    public class EmployeeShift : SortableData
    {
        public EmployeeDetails Employee { get; set; }
        public ShiftSummary Shift { get; set; }

        /// <summary>
        /// Holds all exception data for the employee/shift daily record
        /// </summary>
        public EmployeeShiftExceptions Exceptions { get; set; }

        /// <summary>
        /// Gets the number of exceptions. Wrapper for Exceptions.ExceptionCounnt
        /// </summary>
        /// <value>The exception count.</value>
        public int ExceptionCount => Exceptions.ExceptionCount;

        /// <summary>
        /// Flag that specifies whether this shift belongs to last days schedule
        /// </summary>
        /// <value><c>true</c> if this instance is previous day; otherwise, <c>false</c>.</value>
        public bool IsPreviousDay { get; set; }

        /// <summary>
        /// Is this an unscheduled timecard
        /// </summary>
        /// <value><c>true</c> if this instance is unscheduled; otherwise, <c>false</c>.</value>
        public bool IsUnscheduled { get; set; }

        /// <summary>
        /// Do we have an unactioned/outstanding exception. Allows for incorrect highlighting
        /// </summary>
        /// <value><c>true</c> if this instance has unacknowledged exception; otherwise, <c>false</c>.</value>
        public bool HasUnacknowledgedException { get; set; }

        public EmployeeShift()
        {
            Exceptions = new EmployeeShiftExceptions();
        }

        public EmployeeShift(EmployeeDetails employee, PELDAVIKSiteTimecard timecard, Dictionary<int, string> jobList, double scheduledHours)
        {
            // The job column shows the first timecard job ID found in jobList, or empty when none
            // match.
            var shiftSummary = new ShiftSummary(timecard, GetPrimaryJob(timecard, jobList), ShiftSummaryType.Timecard);
            shiftSummary.WeekScheduledHours = scheduledHours;

            SetupEmployeeShift(employee, shiftSummary);
        }

        public EmployeeShift(EmployeeDetails employee, ShiftSummary summary)
        {
            SetupEmployeeShift(employee, summary);
        }

        void SetupEmployeeShift(EmployeeDetails employee, ShiftSummary summary)
        {
            Exceptions = new EmployeeShiftExceptions();

            Employee = employee;
            Shift = summary;

            var timeFormatService = TinyIoCContainer.Current.Resolve<ITimeFormatService>();
            var configService = TinyIoCContainer.Current.Resolve<IESSConfigurationService>();
            var peldavikVersionService = TinyIoCContainer.Current.Resolve<IJDAVersionService>();
            var localiser = TinyIoCContainer.Current.Resolve<Consortium.Client.Core.IStringService>();
            var attributeName = localiser.Get("default_employee_attribute_name_converter_format", DEFAULT_ATTRIBUTE_FORMAT);
            var converter = new EmployeeNameConverter();

            ////Must be last... EmployeeNameConverter.ConvertValue returns a string not a SortableData
            EmptyString = string.Empty;
            // The time-off type is shown only when it is configured on and the server version is
            // at least Version4.
            var showTimeOffType = configService.ShowTimeOffType && peldavikVersionService.Version >= PELDAVIK.WFM.API.Enums.PELDAVIKVersion.Version4;
            // Column order is name, job or time off, start, end. All four are plain strings, which
            // is why the converted name is turned into a string with ToString.
            Columns = new[] { converter.ConvertValue(Employee, attributeName).ToString(), Shift.IsTimeOff ? GetTimeOffData(showTimeOffType, localiser) : Shift.PrimaryJob, timeFormatService.FormatTime(Shift.Start), timeFormatService.FormatTime(Shift.End) };
            ColorHighlight = Shift.Colour;
            // Every new row starts as unacknowledged, whatever exceptions it holds.
            HasUnacknowledgedException = true;
        }

        private string GetTimeOffData(bool showTimeOffType, IStringService localiser)
        {
            var sb = new StringBuilder();
            // AppendLine leaves a trailing line break on each line, so the cell ends with a
            // newline.
            sb.AppendLine(localiser.Get("manager_shift_timeoff"));
            if (showTimeOffType && !string.IsNullOrEmpty(Shift.TimeOffType))
            {
                sb.AppendLine(string.Format(localiser.Get("manager_schedule_time_off_type_format"), Shift.TimeOffType));
            }
            return sb.ToString();
        }

        string GetPrimaryJob(PELDAVIKSiteTimecard timecard, Dictionary<int, string> jobList)
        {
            if (timecard == null || timecard.JobIDs == null || timecard.JobIDs.Count() <= 0 || jobList == null)
            {
                return string.Empty;
            }

            var jobIds = timecard.JobIDs.Where(id => jobList.ContainsKey(id));

            if (jobIds == null || jobIds.Count() <= 0)
            {
                return string.Empty;
            }

            return jobIds.Select(id => jobList[id]).FirstOrDefault();
        }

        /// <summary>
        /// Passed to the localiser as the default for the name format; the {0} to {3} slots are
        /// filled by EmployeeNameConverter.
        /// </summary>
        private readonly string DEFAULT_ATTRIBUTE_FORMAT = $"{{2}}, {{0}}{{3}}";
    }
}
