/*
 * Builds one employee's schedule for a single day from raw day data. It gathers the day's time-off
 * events, shifts carried over from the previous day on the first day of the week, and the day's
 * own shifts. If none of these belongs to the current week, it adds an all-day Unscheduled
 * placeholder. It then sorts the events, stores them in Events, and BuildDetailedEvents splits
 * each shift into work, break and meal segments for DetailedEvents. Separately,
 * GenerateFutureScheduleEvents splits multi-day time off into per-day events keyed by date.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Consortium.Client.Core;
using CalnoTec.Core.Extensions;
using CalnoTec.Core.Helpers.ModelsHelpers.Interfaces;
using CalnoTec.Core.Models.ScheduleData;
using CalnoTec.Core.Services;
using CalnoTec.Core.Services.Abstract;
using PELDAVIK.WFM.API;
using PELDAVIK.WFM.API.Enums;
using PELDAVIK.WFM.API.Services.Abstract;
using TinyIoC;

namespace CalnoTec.Core.Models.Schedule
{
    /// <summary>
    /// Members used here but not declared here, such as Date, Events, DetailedEvents, ScheduleRule,
    /// CalculateShiftHours and GetScheduleAllocation, come from BaseEmployeeScheduleDay.
    /// </summary>
    public class SiteScheduleDay : BaseEmployeeScheduleDay
    {
        /// <summary>
        /// Ranges with this type are treated as time off. BuildUnavailabilityScheduleEvent turns
        /// any other type into UnavailableUnknown.
        /// </summary>
        const string TIME_OFF_UNAVAILABILITY_TYPE = "t";

        private readonly IStringService _localiser;
        private readonly IESSConfigurationService _essConfig;
        private readonly ITimeFormatService _timeFormatService;
        /// <summary>
        /// Its Version, not the currentPeldavikVersion argument, decides whether the constructor
        /// reads time-off request details or unavailability ranges.
        /// </summary>
        private readonly IJDAVersionService _peldavikVersionService;
        /// <summary>
        /// Set only by the full constructor. GenerateScheduleEventForJob calls it, so shift events
        /// can only be built after that constructor has assigned it.
        /// </summary>
        private readonly ISiteScheduleDayHelper _siteScheduleDayHelper;
        private readonly IShiftDurationService _shiftDurationService;

        /// <summary>
        /// Leaves every service field unset, so none of the building methods can run on an instance
        /// made this way.
        /// </summary>
        public SiteScheduleDay() { }

        /// <summary>
        /// The argument goes to the base class, while the local _shiftDurationService field is
        /// resolved separately from the container.
        /// </summary>
        public SiteScheduleDay(IShiftDurationService shiftDurationService) : base(shiftDurationService)
        {
            _localiser = TinyIoCContainer.Current.Resolve<IStringService>();
            _essConfig = TinyIoCContainer.Current.Resolve<IESSConfigurationService>();
            _timeFormatService = TinyIoCContainer.Current.Resolve<ITimeFormatService>();
            _peldavikVersionService = TinyIoCContainer.Current.Resolve<IJDAVersionService>();
            _shiftDurationService = TinyIoCContainer.Current.Resolve<IShiftDurationService>();
        }

        /// <summary>
        /// Chains to the service constructor first, so the resolved services are ready before the
        /// body builds events that localise labels and format times.
        /// </summary>
        public SiteScheduleDay(IShiftDurationService shiftDurationService, int currentSiteId, TempEmployeeData employee, TempEmployeeDayData day,
        TempEmployeeDayData previousDay, DateTime weekStart, PELDAVIKBusinessUnitSettings buSettings, ISiteScheduleDayHelper siteScheduleDayHelper, PELDAVIKVersion currentPeldavikVersion, bool splitJobTransfers = false) : this(shiftDurationService)
        {
            ScheduleRules = employee.ScheduleRules;
            ScheduleRule = employee.ScheduleRule;
            Employee = employee.EmployeeInformation;
            EmployeeFromSchedule = employee.EmployeeFromSchedule;
            Attributes = employee.Attributes;

            _siteScheduleDayHelper = siteScheduleDayHelper;

            // Date must be set before any time-off event is built, because ClampTimeOffPeriod
            // clamps to Date.
            if (day != null) Date = day.DayStart;

            var events = new List<ScheduleEvent>();

            WeekStartDate = weekStart;

            if (day != null)
            {
                // From this version on, time off comes from request details. Older versions fall
                // back to the raw unavailability ranges of the day.
                if (_peldavikVersionService.Version >= PELDAVIKVersion.v4_3)
                {
                    foreach (var rd in day.TimeOffRequestDetails)
                    {
                        var evt = BuildTimeOffDetailScheduleEvent(rd);
                        events.Add(evt);
                    }
                    // Details are clamped to this day before filtering. A request lying wholly
                    // outside the day collapses to Start == End and is dropped, and so is the
                    // empty event built from a null detail, because both of its bounds are null.
                    // Duplicates with the same Start and End keep only the first.
                    events = events.Where(e => e.Start != e.End)
                                    .GroupBy(e => new { e.Start, e.End })
                                    .Select(g => g.First())
                                    .OrderBy(e => e.Start)
                                    .ToList();

                }
                else
                {
                    foreach (var interval in day.UnavailabilityRanges)
                    {
                        // The day's date is passed so that only the piece of a multi-day range
                        // falling on this day is kept.
                        HandleUnavailabilityRange(interval, events, day.DayStart.Date);
                    }
                }
            }

            // This branch reads day, so a previousDay is expected only together with a day.
            if (previousDay != null)
            {
                // Carry-over happens only when this day is the first day of the week. Previous-day
                // shifts that end after weekStart are flagged as previous-week events.
                if (weekStart.Date == day.DayStart.Date)
                {
                    foreach (var sh in previousDay.Shifts)
                    {
                        if (sh.End > weekStart)
                        {
                            var scheduleEvents = BuildShiftScheduleEvents(currentSiteId, sh, previousDay.FixedShifts, buSettings, currentPeldavikVersion, splitJobTransfers, true);
                            events.AddRange(scheduleEvents);
                        }
                    }
                }
            }

            if (day != null)
            {
                foreach (var shift in day.Shifts)
                {
                    events.AddRange(BuildShiftScheduleEvents(currentSiteId, shift, day.FixedShifts, buSettings, currentPeldavikVersion, splitJobTransfers));
                }
            }

            if (events != null && events != null)
            {
                // Time-off events keep IsPreviousWeek at false, so they count here, and a day with
                // only time off gets no placeholder. A null event gives null, which is not false,
                // so it is not counted.
                if (events.Count(e => e?.IsPreviousWeek == false) == 0)
                {
                    // This placeholder has no Start or End, so the sort below puts it after every
                    // timed event.
                    events.Add(new ScheduleEvent
                    {
                        EventType = ScheduleEventType.Unscheduled,
                        IsAllDay = true,
                        FixedShiftState = day.FixedShifts.Any() ? FixedShiftStatus.Matched : FixedShiftStatus.None
                    });
                }
            }

            if (events.Count > 1)
            {
                // Events missing either bound are placed after events that have both. Events that
                // have both are ordered by Start.
                events.Sort((ScheduleEvent x, ScheduleEvent y) =>
                {
                    if (!y.Start.HasValue || !y.End.HasValue)
                    {
                        return -1;
                    }
                    if (!x.Start.HasValue || !x.End.HasValue)
                    {
                        return 1;
                    }
                    return DateTime.Compare(x.Start.Value, y.Start.Value);
                });
            }

            if (day != null)
            {
                FixedShifts = day.FixedShifts;
            }
            // Events must be assigned before BuildDetailedEvents, which reads it.
            Events = events.ToArray();

            BuildDetailedEvents();
        }

        /// <summary>
        /// Returns an empty dictionary for null or empty input. Only time-off ranges that span more
        /// than one calendar date are used, and only their pieces starting after dayStart's date
        /// are kept, grouped by date.
        /// </summary>
        public Dictionary<DateTime, List<ScheduleEvent>> GenerateFutureScheduleEvents(List<PELDAVIKInterval> ranges, DateTime dayStart)
        {
            var events = new Dictionary<DateTime, List<ScheduleEvent>>();

            if (ranges.IsNullOrEmpty())
            {
                return events;
            }

            var timeOffRanges = ranges.Where(range => range.Start.Date != range.End.Date && range.Type == TIME_OFF_UNAVAILABILITY_TYPE);

            foreach (var range in timeOffRanges)
            {
                var rangesByDay = SplitDateRange(range.Start, range.End, 1);

                if (rangesByDay.IsNullOrEmpty())
                {
                    return events;
                }

                foreach (var rangeByDay in rangesByDay)
                {
                    if (rangeByDay.Item1.Date > dayStart.Date)
                    {
                        if (events.ContainsKey(rangeByDay.Item1.Date))
                        {
                            // Clamping is turned off here because clamping to this instance's Date
                            // would collapse pieces on later days to a single instant.
                            events[rangeByDay.Item1.Date].Add(BuildUnavailabilityScheduleEvent(new PELDAVIKInterval { Start = rangeByDay.Item1, End = rangeByDay.Item2, Type = TIME_OFF_UNAVAILABILITY_TYPE }, false));
                        }
                        else
                        {
                            events.Add(rangeByDay.Item1.Date, new List<ScheduleEvent> { BuildUnavailabilityScheduleEvent(new PELDAVIKInterval { Start = rangeByDay.Item1, End = rangeByDay.Item2, Type = TIME_OFF_UNAVAILABILITY_TYPE }, false) });
                        }
                    }
                }
            }

            return events;
        }

        /// <summary>
        /// Appends to events in place. A multi-day time-off range contributes only its piece that
        /// starts on dayStartDate, and only if an identical TimeOff event is not already present.
        /// </summary>
        private void HandleUnavailabilityRange(PELDAVIKInterval range, List<ScheduleEvent> events, DateTime dayStartDate)
        {
            var isInMultipleDays = range.Start.Date != range.End.Date;

            if (range.Type == TIME_OFF_UNAVAILABILITY_TYPE)
            {
                if (isInMultipleDays)
                {
                    var unavailabilityPeriodByDayCollection = SplitDateRange(range.Start, range.End, 1);

                    if (unavailabilityPeriodByDayCollection.IsNullOrEmpty())
                    {
                        return;
                    }

                    foreach (var unavailabilityDay in unavailabilityPeriodByDayCollection)
                    {
                        // For example, a range from Mon 14:30 to Wed 10:00 with dayStartDate
                        // Tuesday adds only the Tue 00:00–Wed 00:00 piece.
                        if (unavailabilityDay.Item1.Date == dayStartDate)
                        {
                            if (!events.Any(e => e.Start == unavailabilityDay.Item1 && e.End == unavailabilityDay.Item2 && e.EventType == ScheduleEventType.TimeOff))
                            {
                                events.Add(BuildUnavailabilityScheduleEvent(new PELDAVIKInterval { Start = unavailabilityDay.Item1, End = unavailabilityDay.Item2, Type = TIME_OFF_UNAVAILABILITY_TYPE }));
                            }
                        }
                    }
                }
                else
                {
                    var evt = BuildUnavailabilityScheduleEvent(range);
                    events.Add(evt);
                }
            }
            else
            {
                // Any non-time-off type is built as UnavailableUnknown and then skipped, so only
                // time-off ranges reach the list.
                var evt = BuildUnavailabilityScheduleEvent(range);
                if (evt.EventType != ScheduleEventType.UnavailableUnknown)
                {
                    events.Add(evt);
                }
            }
        }

        /// <summary>
        /// Cuts the range at each midnight. For example, Mon 14:30 to Wed 10:00 with a chunk size
        /// of 1 gives Mon 14:30–Tue 00:00, Tue 00:00–Wed 00:00 and Wed 00:00–Wed 10:00. An end
        /// exactly at midnight adds no zero-length piece. At least one tuple is always returned.
        /// </summary>
        private IEnumerable<Tuple<DateTime, DateTime>> SplitDateRange(DateTime start, DateTime end, int dayChunkSize)
        {
            var dateRangesByDay = new List<Tuple<DateTime, DateTime>>();
            var startingHour = start.Hour;
            var startingMinute = start.Minute;

            var counter = 0;

            while (start.Date.AddDays(dayChunkSize) < end)
            {
                var currentRangeEndTime = start.Date.AddDays(dayChunkSize);

                // The first piece is rebuilt from its hour and minute only, so any seconds of the
                // original start are dropped.
                dateRangesByDay.Add(Tuple.Create(counter == 0 ? start.Date.AddHours(startingHour).AddMinutes(startingMinute) : start.Date, currentRangeEndTime));
                start = currentRangeEndTime;
                counter++;
            }

            // Whatever remains after the last whole chunk becomes the final piece. If the loop
            // never ran, this is the whole range unchanged.
            dateRangesByDay.Add(Tuple.Create(start, end));

            return dateRangesByDay;
        }
        /// <summary>
        /// A null interval yields an UnavailableUnknown event with null bounds.
        /// </summary>
        private ScheduleEvent BuildUnavailabilityScheduleEvent(PELDAVIKInterval fromInterval, bool shouldClampTimeOff = true)
        {
            var evt = new ScheduleEvent
            {
                Start = fromInterval?.Start,
                End = fromInterval?.End
            };

            if (fromInterval?.Type == TIME_OFF_UNAVAILABILITY_TYPE)
            {
                evt.EventType = ScheduleEventType.TimeOff;
                // IsAllDay is judged on the unclamped interval, so a multi-day absence still reads
                // as all-day after it is clamped to this day.
                evt.IsAllDay = IsWholeDay(fromInterval);
                evt.TimeOffStatus = RequestStatus.Approved;
                evt.TimeOffStatusLabel = _localiser.Get("approved_type");

                if (shouldClampTimeOff)
                {
                    evt.Start = ClampTimeOffPeriod(fromInterval?.Start);
                    evt.End = ClampTimeOffPeriod(fromInterval?.End);
                }

                // The unclamped bounds are kept so the full absence stays visible after clamping.
                evt.OriginalTimeOffStart = fromInterval?.Start;
                evt.OriginalTimeOffEnd = fromInterval?.End;
            }
            else
            {
                evt.EventType = ScheduleEventType.UnavailableUnknown;
            }

            return evt;
        }

        /// <summary>
        /// A null detail yields a bare event with null bounds, which the caller's Start != End
        /// filter then removes.
        /// </summary>
        private ScheduleEvent BuildTimeOffDetailScheduleEvent(PELDAVIKSiteManagerScheduledTimeOff fromTor)
        {
            if (fromTor == null)
            {
                return new ScheduleEvent();
            }
            var evt = new ScheduleEvent
            {
                Start = ClampTimeOffPeriod(fromTor.Start),
                End = ClampTimeOffPeriod(fromTor.End),
                EventType = ScheduleEventType.TimeOff,
                TimeOffRequestId = fromTor.ID,
                IsAllDay = fromTor.IsFullDayTimeOff,
                TimeOffStatus = RequestStatus.Approved,
                TimeOffStatusLabel = _localiser.Get("approved_type"),
                TimeOffType = fromTor.TimeOffReason,
                OriginalTimeOffStart = fromTor.Start,
                OriginalTimeOffEnd = fromTor.End
            };
            return evt;
        }

        private bool IsWholeDay(PELDAVIKInterval fromInterval)
        {
            // The result is null when the interval is null, in which case the method returns
            // false.
            var intervalDays = fromInterval?.End - fromInterval?.Start;

            if (!intervalDays.HasValue)
            {
                return false;
            }

            // Requires at least one whole day plus both ends passing IsMidnight. For example, Mon
            // 00:00–Tue 00:00 qualifies, while Mon 00:00–Mon 23:59 gives Days 0 and does not.
            return intervalDays?.Days >= 1 && fromInterval.Start.IsMidnight() && fromInterval.End.IsMidnight();
        }

        // Clamps the unavailability start & end dates to the day they're held within.
        private DateTime ClampTimeOffPeriod(DateTime? time)
        {
            // A null time becomes DateTime.MinValue, which then clamps to the start of Date.
            return ClampTimeOffPeriod(time.GetValueOrDefault());
        }

        /// <summary>
        /// For example, with Date 10 Mar, 9 Mar 20:00 becomes 10 Mar 00:00 and 11 Mar 02:00 becomes
        /// 11 Mar 00:00. The upper bound is the next midnight itself, not one tick before it.
        /// </summary>
        private DateTime ClampTimeOffPeriod(DateTime time)
        {
            if (time < Date.Date)
            {
                return Date.Date;
            }
            if (time >= Date.Date.AddDays(1))
            {
                return Date.Date.AddDays(1);
            }

            return time;
        }

        private List<ScheduleEvent> BuildShiftScheduleEvents(int currentSiteId, TempShiftData shift, List<PELDAVIKEmployeeAssignedJob> fixedShifts, PELDAVIKBusinessUnitSettings buSettings, PELDAVIKVersion currentPeldavikVersion, bool splitJobTransfers = false, bool isPreviousWeek = false)
        {
            var evts = new List<ScheduleEvent>();
            // With this configuration set, shifts carried over from the previous week produce no
            // events at all.
            if (_essConfig.BrivoNorCustomServicesEnabled && isPreviousWeek)
            {
                return evts;
            }

            // When job splitting is on, each job becomes its own event over the job's times.
            // Otherwise one event spans the whole shift and takes its colour and role from the
            // first job.
            if (splitJobTransfers && shift.Jobs != null && shift.Jobs.Count > 0)
            {
                foreach (var job in shift.Jobs)
                {
                    evts.Add(GenerateScheduleEventForJob(job.Start, job.End, shift, fixedShifts, buSettings, currentSiteId, isPreviousWeek, job, currentPeldavikVersion));
                }
            }
            else
            {
                evts.Add(GenerateScheduleEventForJob(shift.Start, shift.End, shift, fixedShifts, buSettings, currentSiteId,
                    isPreviousWeek, shift.Jobs?.FirstOrDefault(), currentPeldavikVersion));
            }
            return evts;
        }

        private ScheduleEvent GenerateScheduleEventForJob(DateTime start, DateTime end, TempShiftData mainShift, List<PELDAVIKEmployeeAssignedJob> fixedShifts, PELDAVIKBusinessUnitSettings buSettings, int currentSiteId, bool isPreviousWeek, TempJobData jobData, PELDAVIKVersion currentPeldavikVersion)
        {
            var evt = new ScheduleEvent
            {
                Start = start,
                End = end,
                ShiftId = mainShift?.ShiftID ?? 0,
                EventType = mainShift?.SiteID == currentSiteId ? ScheduleEventType.Shift : ScheduleEventType.ExternalShift,
                ScheduleDetails = _siteScheduleDayHelper.GetScheduleDetails(start, end, mainShift),
                ShiftTimeLabel = $"{_timeFormatService.FormatTime(start)} - {_timeFormatService.FormatTime(end)}",
            };
            // The full label is copied so that the segments BuildDetailedEvents cuts from this
            // event keep the whole shift's time range.
            evt.ShiftFullTimeLabel = evt.ShiftTimeLabel;
            evt.SiteID = mainShift?.SiteID;
            evt.IsPreviousWeek = isPreviousWeek;
            evt.FixedShiftState = GetFixedShiftState(mainShift, fixedShifts);

            //Show correct color in schedule view and set site useday cut default to false
            if (jobData != null)
            {
                evt.EventColour = jobData.JobColor;
                evt.ShiftRole = jobData.JobName;
                evt.ShiftJobID = jobData.JobID;
            }

            bool useDayCut = buSettings?.UseDayCut ?? false;
            BuildJobEventDetails(evt, mainShift, buSettings, WeekStartDate, currentPeldavikVersion);
            // Paid hours are computed after the job details are built, using the same
            // business-unit settings and the start of the week.
            evt.ShiftPaidHours = (float)CalculateShiftHours(evt, buSettings, currentPeldavikVersion, useDayCut, WeekStartDate).TotalHours;

            if (evt.EventType == ScheduleEventType.ExternalShift)
            {
                evt.ShiftLocation = mainShift?.SiteName;
            }

            return evt;
        }

        /// <summary>
        /// Fills scheduleEvent.JobDetails. Each stage is wrapped so that a failure is reported to
        /// AppCenterService with its inputs, and the method then continues with the defaults set
        /// before that stage.
        /// </summary>
        private void BuildJobEventDetails(ScheduleEvent scheduleEvent, TempShiftData mainShift, PELDAVIKBusinessUnitSettings buSettings, DateTime weekStartDate, PELDAVIKVersion currentPeldavikVersion)
        {
            PELDAVIKScheduleRule rule = new PELDAVIKScheduleRule();
            double shiftDurationHours = 0;
            try
            {
                // FirstOrDefault replaces the default rule with null when no rule matches
                // ScheduleRule. GetScheduleAllocation then receives that null.
                rule = ScheduleRules?.FirstOrDefault(x => x != null && x.ScheduleRuleID == ScheduleRule);
                shiftDurationHours = (scheduleEvent.End.GetValueOrDefault() - scheduleEvent.Start.GetValueOrDefault()).TotalHours;
            }
            catch (Exception ex)
            {
                AppCenterService.ExceptionHandled(ex, new System.Collections.Generic.Dictionary<string, string>
                {
                    { "ScheduleRule", ScheduleRule.ToString() },
                    {"scheduleEvent.End", scheduleEvent?.End.GetValueOrDefault().ToString()},
                    {"scheduleEvent.Start", scheduleEvent?.Start.GetValueOrDefault().ToString()},
                    {"shiftDurationHours", shiftDurationHours.ToString()}
                });
            }

            // Seven days after weekStartDate is passed to the paid-hours calculation as the end of
            // the week.
            DateTime weekEnd = weekStartDate.AddDays(7);

            PELDAVIKScheduleAllocation allocation = new PELDAVIKScheduleAllocation();
            try
            {
                allocation = GetScheduleAllocation(currentPeldavikVersion, rule, scheduleEvent.Start.GetValueOrDefault(), shiftDurationHours);
            }
            catch (Exception ex)
            {
                AppCenterService.ExceptionHandled(ex, new System.Collections.Generic.Dictionary<string, string>
                {
                    { "currentPeldavikVersion", currentPeldavikVersion.ToString() },
                    {"scheduleEvent.Start", scheduleEvent?.Start.GetValueOrDefault().ToString()},
                    {"shiftDurationHours", shiftDurationHours.ToString()},
                    {"rule.ScheduleRuleID", rule?.ScheduleRuleID.ToString() }
                });
            }
            // A null allocation leaves both paid durations at 0 and tells GetPaidJobHours that
            // there is no allocation.
            bool hasAllocation = allocation != null;

            var breakPaid = 0;
            var mealPaid = 0;
            if (hasAllocation)
            {
                breakPaid = allocation.BreakDurationPaid;
                mealPaid = allocation.MealDurationPaid;
            }
            var isBreakPaid = buSettings?.IsBreakPaid ?? false;
            var isMealPaid = buSettings?.IsMealPaid ?? false;

            try
            {
                // Only details not flagged IsRole are passed as deductions. If the shift or its
                // Jobs are null, JobDetails becomes null.
                scheduleEvent.JobDetails = mainShift?.Jobs?
                    .Select(j => new JobDetail(j.JobName, j.Start, j.End, _shiftDurationService.GetPaidJobHours(j.Start, j.End,
                        mainShift?.Details?.Where(d => !d.IsRole), breakPaid, mealPaid, isBreakPaid, isMealPaid, hasAllocation, buSettings?.UseDayCut ?? false, weekEnd)))
                    .ToList();
            }
            catch (Exception ex)
            {
                AppCenterService.ExceptionHandled(ex, new System.Collections.Generic.Dictionary<string, string>
                {
                    { "mainShift.EmployeeId", mainShift?.EmployeeID.ToString() },
                    {"breakPaid", breakPaid.ToString()},
                    {"mealPaid", mealPaid.ToString()},
                    {"isBreakPaid", isBreakPaid.ToString()},
                    {"isMealPaid", isMealPaid.ToString()},
                    {"hasAllocation", hasAllocation.ToString()},
                    {"buSettings.UseDayCut", buSettings?.UseDayCut.ToString()},
                    {"weekEnd", weekEnd.ToString()}
                });
            }
        }

        /// <summary>
        /// Produces DetailedEvents from Events. Time off and Unscheduled pass through, shifts are
        /// split into work, break and meal segments, and every other event type and null entry is
        /// left out.
        /// </summary>
        private void BuildDetailedEvents()
        {
            var detailedEvents = new List<ScheduleEvent>();
            var onlyTimeOff = true;

            // onlyTimeOff stays true only when the day holds exactly one event and it is time off.
            onlyTimeOff &= Events.Length == 1;
            onlyTimeOff &= Events.Length > 0 && Events[0].EventType == ScheduleEventType.TimeOff;

            for (var i = 0; i < Events.Length; i++)
            {
                var evt = Events[i];

                if (evt == null)
                {
                    continue;
                }

                if (evt.EventType == ScheduleEventType.Unscheduled || evt.EventType == ScheduleEventType.TimeOff)
                {
                    // When other events share the day, time off is copied into a slimmer event
                    // without the all-day flag or status label. Its TimeOffType is blanked unless
                    // configuration shows time-off types. A lone time-off event is passed through
                    // unchanged.
                    if (evt.EventType == ScheduleEventType.TimeOff && !onlyTimeOff)
                    {
                        var timeOffEvent = new ScheduleEvent
                        {
                            EventType = evt.EventType,
                            End = evt.End,
                            Start = evt.Start,
                            OriginalTimeOffStart = evt.OriginalTimeOffStart,
                            OriginalTimeOffEnd = evt.OriginalTimeOffEnd,
                            TimeOffRequestId = evt.TimeOffRequestId,
                            TimeOffStatus = evt.TimeOffStatus,
                            TimeOffType = !_essConfig.ShowTimeOffType ? string.Empty : evt.TimeOffType
                        };
                        detailedEvents.Add(timeOffEvent);
                    }
                    else
                    {
                        detailedEvents.Add(evt);
                    }
                }
                else if (evt.EventType == ScheduleEventType.Shift || evt.EventType == ScheduleEventType.ExternalShift)
                {
                    if (evt.ScheduleDetails == null || evt.ScheduleDetails.Length == 0)
                    {
                        detailedEvents.Add(evt);
                        continue;
                    }

                    // Shifts always get a Start from GenerateScheduleEventForJob. lastTime tracks
                    // how far along the shift the segments have reached.
                    var lastTime = evt.Start.Value;

                    // Details are walked in stored order, so they are expected to be sorted by
                    // start. For example, 09:00–17:00 with break 11:00–11:15 and meal 13:00–13:30
                    // gives Shift 09:00–11:00, Break, Shift 11:15–13:00, Meal and Shift
                    // 13:30–17:00.
                    for (var j = 0; j < evt.ScheduleDetails.Length; j++)
                    {
                        var scheduleDetail = evt.ScheduleDetails[j];
                        // Any gap before this detail becomes a work segment. It copies the
                        // parent's labels, paid hours, role, job, colour and site, but not its
                        // fixed-shift state or job details.
                        if (lastTime != scheduleDetail.Start)
                        {
                            detailedEvents.Add(new ScheduleEvent
                            {
                                EventType = ScheduleEventType.Shift,
                                Start = lastTime,
                                End = scheduleDetail.Start,
                                ShiftLocation = evt.ShiftLocation,
                                ShiftId = evt.ShiftId,
                                ShiftTimeLabel = $"{_timeFormatService.FormatTime(lastTime)} - {_timeFormatService.FormatTime(scheduleDetail.Start)}",
                                ShiftFullTimeLabel = evt.ShiftFullTimeLabel,
                                ShiftPaidHours = evt.ShiftPaidHours,
                                ShiftRole = evt.ShiftRole,
                                ShiftJobID = evt.ShiftJobID,
                                EventColour = evt.EventColour,
                                SiteID = evt.SiteID,
                                IsPreviousWeek = evt.IsPreviousWeek
                            });
                        }

                        // True only for the meal ("m") and break ("b") detail types. Other detail
                        // types emit no event, but lastTime still moves past them, so their span
                        // gets no segment.
                        if (!(scheduleDetail.DetailType != "m" && scheduleDetail.DetailType != "b"))
                        {
                            // A break or meal starting at or after the shift's end is left out.
                            if (scheduleDetail.Start < evt.End)
                            {
                                var eventType = ScheduleEventType.Break;

                                if (scheduleDetail.DetailType == "m")
                                {
                                    eventType = ScheduleEventType.Meal;
                                }

                                var formatString = _localiser.Get("manager_schedule_day_mealbreak");
                                var eventName = string.Empty;
                                switch (eventType)
                                {
                                    case ScheduleEventType.Break:
                                        eventName = _localiser.Get("break");
                                        break;
                                    case ScheduleEventType.Meal:
                                        eventName = _localiser.Get("meal");
                                        break;
                                }

                                detailedEvents.Add(new ScheduleEvent
                                {
                                    EventType = eventType,
                                    Start = scheduleDetail.Start,
                                    End = scheduleDetail.End,
                                    ShiftId = scheduleDetail.ID,
                                    ShiftTimeLabel = $"{_timeFormatService.FormatTime(scheduleDetail.Start)} - {_timeFormatService.FormatTime(scheduleDetail.End)}",
                                    ShiftFullTimeLabel = evt.ShiftFullTimeLabel,
                                    ShiftPaidHours = evt.ShiftPaidHours,
                                    ShiftRole = string.Format(formatString, eventName, Math.Round(scheduleDetail.NetHours * 60)),
                                    SiteID = evt.SiteID,
                                    IsPreviousWeek = evt.IsPreviousWeek
                                });
                            }
                        }

                        // Capping at the shift end keeps a detail running past the shift from
                        // pushing the trailing segment beyond it.
                        lastTime = scheduleDetail.End;
                        if (evt.End.HasValue && lastTime > evt.End.Value)
                        {
                            lastTime = evt.End.Value;
                        }
                    }

                    // Any time between the last detail and the shift end becomes a final work
                    // segment.
                    if (lastTime != evt.End)
                    {
                        detailedEvents.Add(new ScheduleEvent
                        {
                            EventType = ScheduleEventType.Shift,
                            Start = lastTime,
                            End = evt.End,
                            ShiftId = evt.ShiftId,
                            EventColour = evt.EventColour,
                            ShiftLocation = evt.ShiftLocation,
                            ShiftTimeLabel = $"{_timeFormatService.FormatTime(lastTime)} - {_timeFormatService.FormatTime(evt.End.Value)}",
                            ShiftFullTimeLabel = evt.ShiftFullTimeLabel,
                            ShiftPaidHours = evt.ShiftPaidHours,
                            ShiftRole = evt.ShiftRole,
                            ShiftJobID = evt.ShiftJobID,
                            SiteID = evt.SiteID,
                            IsPreviousWeek = evt.IsPreviousWeek
                        });
                    }
                }
            }

            DetailedEvents = detailedEvents.ToArray();
        }

        /// <summary>
        /// Returns None without reading the shift when there are no fixed shifts. Otherwise the
        /// shift must not be null. A manual shift is always Unmatched.
        /// </summary>
        private FixedShiftStatus GetFixedShiftState(TempShiftData shift, List<PELDAVIKEmployeeAssignedJob> fixedShifts)
        {
            if (fixedShifts == null || !fixedShifts.Any())
            {
                return FixedShiftStatus.None;
            }

            if (shift.ScheduleType == TempScheduleType.Manual)
            {
                return FixedShiftStatus.Unmatched;
            }

            // A match needs identical start and end times. For example, a fixed 09:00–17:00 does
            // not match a shift from 09:00 to 17:30.
            if (fixedShifts.Any(fixedShift => fixedShift.Start == shift.Start && fixedShift.End == shift.End))
            {
                return FixedShiftStatus.Matched;
            }
            return FixedShiftStatus.Unmatched;
        }
    }
}
