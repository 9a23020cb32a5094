/*
 * Models one calendar day as an array of schedule events plus day and week warnings and timecard
 * data. Most of its flags are computed on each read by scanning Events for a type or time-off
 * status, and they are marked JsonIgnore so they are not serialised. The day colour resolves the
 * configuration service from the TinyIoC container on every read, so that service must be
 * registered before it is used. Clone gives each event its own copy.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Consortium.App.Core;
using Consortium.Client.Core;
using PELDAVIK.WFM.API;
using Newtonsoft.Json;
using CalnoTec.Core.Models.TimeAndAttendance;
using TinyIoC;

namespace CalnoTec.Core.Models.Schedule
{
    /// <summary>
    /// A single day.
    /// </summary>
    public class BaseScheduleDay : ICalendarDayData
    {
		public bool IsToday
		{
			get 
			{
				// Compares only the date parts, using the device's local clock.
				return Date.Date == DateTime.Now.Date;
			}
		}

		[JsonIgnore]
        public string DayColor
        {
            get
            {
				// Resolved on each get rather than stored, so the current theme is always read.
				var config = TinyIoCContainer.Current.Resolve<IConfigurationService>();
                if (IsToday)
                {
                    return config.AppTheme.PrimaryColor;
                }

                return config.AppTheme.TableHeaderBackgroundColor;
            }
        }

        public DateTime Date { get; set; }

        /// <summary>
        /// Events must be set before any of these flags is read, because Any is called on it
        /// directly.
        /// </summary>
        [JsonIgnore]
        public bool IsScheduled => Events.Any(ev => ev.EventType == ScheduleEventType.Shift);

        [JsonIgnore]
        public bool HasShiftSwap => Events.Any(ev => ev.ShiftSwapRequestedByMe || ev.ShiftSwapRequestedByOther);

        [JsonIgnore]
        public bool HasTimeOff => Events.Any(ev => ev.EventType == ScheduleEventType.TimeOff);

        /// <summary>
        /// The partial-day and full-day flags differ only in IsAllDay. Both require the Approved
        /// status, so a pending or rejected request sets neither.
        /// </summary>
        [JsonIgnore]
        public bool IsTimeOffPartialDay => Events.Any(ev => ev.EventType == ScheduleEventType.TimeOff &&
                                                           ev.TimeOffStatus == RequestStatus.Approved &&
                                                           ev.IsAllDay == false);

        [JsonIgnore]
        public bool IsTimeOffFullDay => Events.Any(ev => ev.EventType == ScheduleEventType.TimeOff &&
                                                           ev.TimeOffStatus == RequestStatus.Approved &&
                                                           ev.IsAllDay == true);

        [JsonIgnore]
        public bool IsTimeOffRejected => Events.Any(ev => ev.EventType == ScheduleEventType.TimeOff &&
                                                           ev.TimeOffStatus == RequestStatus.Rejected);

        [JsonIgnore]
        public bool IsTimeOffApproved => Events.Any(ev => ev.EventType == ScheduleEventType.TimeOff &&
                                                  ev.TimeOffStatus == RequestStatus.Approved);

        /// <summary>
        /// Pending here means the Approved_Workflow status, not a separate pending value.
        /// </summary>
        [JsonIgnore]
        public bool IsTimeOffPending => Events.Any(ev => ev.EventType == ScheduleEventType.TimeOff &&
                                                           ev.TimeOffStatus == RequestStatus.Approved_Workflow);




        /// <summary>
        /// If there are group schedules for the week this contains the warning about them
        /// </summary>
        /// <value>The weekly warnings.</value>
        public ScheduleWarning[] WeeklyWarnings { get; set; }

        /// <summary>
        /// All warnings for the day are in here
        /// </summary>
        /// <value>The warnings.</value>
        public ScheduleWarning[] Warnings { get; set; }

        public ScheduleEvent[] Events { get; set; }
        public ScheduleEvent[] DetailedEvents { get; set; }

        public EmployeeTimecardDay TimeCardData { get; set; }

        /// <summary>
        /// If the employee is working in another store
        /// </summary>
        /// <value>True if any event is ExternalShift</value>
        [JsonIgnore]
        public bool IsWorkingInOtherStore => Events.Any(ev => ev.EventType == ScheduleEventType.ExternalShift);

        public BaseScheduleDay()
        {
        }

        /// <summary>
        /// Returns a plain BaseScheduleDay even when called on a subclass, and TimeCardData is not
        /// copied. Null warning arrays become empty arrays. Array.Clone copies only the array, so
        /// the warning objects are shared with the original, while each event is cloned on its own.
        /// </summary>
        public BaseScheduleDay Clone()
        {
            BaseScheduleDay newDay = new BaseScheduleDay();
            
			newDay.Date = Date;
			newDay.WeeklyWarnings = WeeklyWarnings != null ? (ScheduleWarning[])WeeklyWarnings.Clone() : new ScheduleWarning[0];
            newDay.Warnings = Warnings != null ? (ScheduleWarning[])Warnings.Clone() : new ScheduleWarning[0];

            var events = new List<ScheduleEvent>();
            if (Events != null)
            {
                foreach (ScheduleEvent ev in Events)
                    events.Add(ev.Clone());
            }

            var detailEvents = new List<ScheduleEvent>();
            if (DetailedEvents != null)
            {
                foreach (ScheduleEvent ev in DetailedEvents)
                    detailEvents.Add(ev.Clone());
            }

            newDay.Events = events.ToArray();
            newDay.DetailedEvents = detailEvents.ToArray();
            
            return newDay;
        }
    }
}
