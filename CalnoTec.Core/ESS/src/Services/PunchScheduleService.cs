/*
 * Combines a day's schedule, timecard punches and locally recorded punch history into three views:
 * a status label for the day, a flat list of schedule events in which each shift is followed by
 * its punches, and a newest-first punch history. BuildShiftAndPunchDataIntoScheduleEvents attaches
 * each timecard punch to its nearest shift through IdentifyMostRelevantShift. It can also merge
 * pending history punches, and it flags every punch against grace and restrict windows taken from
 * the current user's punch rule. GetStatus's past-day branch reads the restrict flags that
 * SetScheduleEventGraceFlags writes on Work events. Building events changes its inputs: the shift
 * list and the punch objects are modified in place.
 */
using Consortium.Client.Core;
using Plugin.Permissions.Abstractions;
using CalnoTec.Core.ESS.ClockManager.API;
using CalnoTec.Core.ESS.ClockManager.DTO;
using CalnoTec.Core.ESS.Models.Clocks;
using CalnoTec.Core.Models.Schedule;
using CalnoTec.Core.Models.TimeAndAttendance;
using CalnoTec.Core.Services;
using System.Collections.Generic;
using System.Linq;
using System;

namespace CalnoTec.Core.ESS.Services
{
    /// <summary>
    /// Keeps no per-call state; each method works only on the lists passed in, plus configuration
    /// and the punch rule read when the method runs.
    /// </summary>
    [ConsortiumService]
    public class PunchScheduleService
    {
        private readonly IStringService m_localiser;
        private readonly IESSConfigurationService m_essConfigurationService;
        private readonly IPunchService m_clockManagerService;
        /// <summary>
        /// Fallback windows when the user has no punch rule or a rule value is missing: 5 minutes
        /// for grace and 15 minutes for restrict.
        /// </summary>
        private readonly TimeSpan DEFAULT_GRACE = new TimeSpan(0, 5, 0);
        private readonly TimeSpan DEFAULT_RESTRICT = new TimeSpan(0, 15, 0);

        public PunchScheduleService(IESSConfigurationService essConfigurationService, IPunchService clockManagerService, IStringService localiser)
        {
            m_clockManagerService = clockManagerService;
            m_localiser = localiser;
            m_essConfigurationService = essConfigurationService;
        }

        /// <summary>
        /// Converts each edit to a Punch with NewPunchTime and a function code from its punch type,
        /// keeping list order, so the first edit becomes the latest punch. Select is called on
        /// history directly, so this overload needs a non-null history.
        /// </summary>
        public ClockingStatus GetStatus(DateTime date, List<ScheduleEvent> schedule, List<PunchEdit> history)
        {
            return GetStatus(date, schedule, history.Select(x => new Punch { Time = x.NewPunchTime, Function = CalnoTec.Core.ESS.Models.Clocks.ClockFunctionHelper.getFunctionCode(x.GetPunchType()) }).ToList());
        }

        /// <summary>
        /// Picks one of three branches by comparing the date with the local clock's today. The
        /// first history entry is treated as the latest punch, so history should be newest first,
        /// as BuildPunchHistory produces it.
        /// </summary>
        public ClockingStatus GetStatus(DateTime date, List<ScheduleEvent> schedule, List<Punch> history)
        {
            var foundStatus = ClockingStatus.NotScheduledNotClocked;
            Punch topOfHistory = (history?.FirstOrDefault());
            var isToday = date.Date == DateTime.Now.Date;
            if (isToday)
            {
                // Scheduled means a shift whose start and end times of day, placed on this date,
                // span the current moment; only TimeOfDay is used, so the shift's own date is
                // ignored.
                var isScheduled = false;
                var isClocked = false;
                // is the employee scheduled
                isScheduled |= schedule != null && schedule.Any(x => x.IsShift && x.Start.HasValue && x.End.HasValue && (date.Date.Add(x.Start.Value.TimeOfDay) <= DateTime.Now && date.Date.Add(x.End.Value.TimeOfDay) >= DateTime.Now));
                // is the employee clocked on/off currently
                isClocked |= schedule != null && schedule.Any(x => x.EventType == ScheduleEventType.Work && x.Start.HasValue && date.Date.Add(x.Start.Value.TimeOfDay) <= DateTime.Now && (!x.End.HasValue || date.Date.Add(x.End.Value.TimeOfDay) >= DateTime.Now) && (topOfHistory == null || !topOfHistory.IsEndPunch || !topOfHistory.Time.HasValue || topOfHistory.Time.Value <= x.Start.Value));
                // A latest punch that is a start, or any break or meal punch, also counts as
                // clocked, even with no Work event in the schedule.
                isClocked |= (topOfHistory != null && (topOfHistory.IsStartPunch || topOfHistory.IsOnBreakOrMeal || topOfHistory.IsOffBreakOrMeal));
                // is the employee currently on an unscheduled break or meal
                var unscheduledBreak = topOfHistory != null && topOfHistory.State == ClockFunction.BREAK_IN;
                // Break and meal states are tested first in the chain below, so they win over the
                // clocked labels. For example, with a shift spanning now and a latest punch of
                // BREAK_IN, the result is ScheduledOnBreak even though isClocked is also true.
                var unscheduledMeal = topOfHistory != null && topOfHistory.State == ClockFunction.MEAL_IN;
                // check boolean combos to make the label...
                if (isScheduled && unscheduledBreak)
                    foundStatus = ClockingStatus.ScheduledOnBreak;
                else if (isScheduled && unscheduledMeal)
                    foundStatus = ClockingStatus.ScheduledOnMeal;
                else if (!isScheduled && unscheduledBreak)
                    foundStatus = ClockingStatus.NotScheduledOnBreak;
                else if (!isScheduled && unscheduledMeal)
                    foundStatus = ClockingStatus.NotScheduledOnMeal;
                else if (isScheduled && !isClocked)
                    foundStatus = ClockingStatus.ScheduledNotClocked;
                else if (isScheduled && isClocked)
                    foundStatus = ClockingStatus.ScheduledClocked;
                else if (!isScheduled && !isClocked)
                    foundStatus = ClockingStatus.NotScheduledNotClocked;
                else if (!isScheduled && isClocked)
                    foundStatus = ClockingStatus.NotScheduledClocked;
            }
            else if (date.Date > DateTime.Now.Date)
            {
                // A future day with a shift reports ShiftInFuture; a day with no shift reports
                // NoShiftInFuture.
                var showAsPast = schedule != null && schedule.Any(x => x.IsShift);
                foundStatus = showAsPast ? ClockingStatus.ShiftInFuture : ClockingStatus.NoShiftInFuture;
            }
            else
            {
                // For a past day, being scheduled means any shift at all that day, with no check
                // against the time.
                var isScheduled = false;
                var hadSchedule = false;
                var hadShift = false;
                var hadCompleteShift = false;
                // is the employee scheduled
                isScheduled |= schedule != null && schedule.Any(x => x.IsShift);
                // True when any Work event has at least one punch time, so a lone clock-in is
                // enough.
                hadSchedule |= schedule != null && schedule.Any(x => x.EventType == ScheduleEventType.Work && (x.Start.HasValue || x.End.HasValue));
                // True only when some Work event has both start and end; this implies hadSchedule,
                // so the chain below covers every combination.
                hadShift |= schedule != null && schedule.Any(x => x.EventType == ScheduleEventType.Work && (x.Start.HasValue && x.End.HasValue));
                // True when a full pair has at least one end outside its restrict window. Example:
                // restrict out late is 15 minutes and the shift ends at 17:00. A 17:30 clock-out
                // leaves PunchEndInRestrict false, so hadCompleteShift is true and the status is
                // ShiftCompleteInvalidClocked.
                hadCompleteShift |= schedule != null && schedule.Any(x => x.EventType == ScheduleEventType.Work && (x.Start.HasValue && x.End.HasValue && (!x.PunchStartInRestrict || !x.PunchEndInRestrict)));
                // check boolean combos to make the label...
                if (!isScheduled && hadSchedule && !hadShift)
                    foundStatus = ClockingStatus.NoShiftHalfClocked;
                else if (!isScheduled && hadSchedule && hadShift)
                    foundStatus = ClockingStatus.NoShiftClocked;
                else if (!isScheduled && !hadSchedule)
                    foundStatus = ClockingStatus.NoShiftNotClocked;
                else if (isScheduled && hadSchedule && !hadShift)
                    foundStatus = ClockingStatus.ShiftCompleteHalfClocked;
                else if (isScheduled && hadSchedule && hadShift && !hadCompleteShift)
                    foundStatus = ClockingStatus.ShiftCompleteClocked;
                else if (isScheduled && hadSchedule && hadShift && hadCompleteShift)
                    foundStatus = ClockingStatus.ShiftCompleteInvalidClocked;
                else if (isScheduled && !hadSchedule)
                    foundStatus = ClockingStatus.ShiftCompleteNotClocked;
            }
            return foundStatus;
        }

        /// <summary>
        /// Output order is shift, then its punches sorted by start, then the next shift. When more
        /// than one shift is passed, each needs Start and End, because matching and sorting read
        /// .Value. The caller's shift list and punch objects are changed in place.
        /// </summary>
        public List<ScheduleEvent> BuildShiftAndPunchDataIntoScheduleEvents(DateTime date, List<ScheduleEvent> shifts, List<EmployeeTimecardPunch> punches, List<Punch> userHistory)
        {
            // if users' schedule is off we need a fake shift to attach the punches to
            if (shifts.Count == 0)
            {
                // With only this placeholder present, IdentifyMostRelevantShift returns it for
                // every punch, so punches on a day off still get a parent.
                shifts.Add(new ScheduleEvent
                {
                    EventType = ScheduleEventType.NonWork,
                    IsAllDay = true
                });
            }

            var shiftsWithPunches = new List<ShiftWithPunches>();

            foreach (var shift in shifts)
            {
                shiftsWithPunches.Add(new ShiftWithPunches
                {
                    Shift = shift
                });
            }

            // add shifts to punches
            foreach (var punch in punches)
            {
                // try to find shift that matches (using effective dates first, falling back to calendar dates if that doesn't find a match)
                // Tries the punch start against shift starts first; a punch with no start falls
                // back to its end against shift ends.
                ShiftWithPunches foundShift = IdentifyMostRelevantShift(shiftsWithPunches, punch.Start, punch.End, true);
                // The second pass compares the punch end with shift ends. It only helps a punch
                // without a start, because a punch with a start already matched in the first pass.
                if (foundShift == null)
                {
                    foundShift = IdentifyMostRelevantShift(shiftsWithPunches, punch.Start, punch.End, false);
                }

                // Reached only with several shifts and a punch that has neither start nor end.
                if (foundShift == null)
                    throw new Exception("No shift found for punch!");
                foundShift.Punches.Add(punch);
            }

            // if any shift doesn't have any punches, make up a punch for it
            foreach (var punchWithShift in shiftsWithPunches)
            {
                // The empty punch gives each shift at least one row.
                // AddPendingPunchesFromHistoryToTnAShifts fills the start of such a row instead of
                // adding another punch.
                if (punchWithShift.Punches.Count == 0)
                {
                    punchWithShift.Punches.Add(new EmployeeTimecardPunch
                    {
                        Start = null,
                        End = null
                    });
                }
            }

            // The count guard keeps a lone placeholder shift, which has no Start, away from the
            // .Value access.
            if (shiftsWithPunches.Count > 1)
                shiftsWithPunches.Sort((x, y) => x.Shift.Start.Value.CompareTo(y.Shift.Start.Value));

            // add unlinked/pending punches to matching shifts
            if (userHistory != null && userHistory.Count > 0 && m_essConfigurationService.MobileClockingMergePunchesIntoSchedule)
                AddPendingPunchesFromHistoryToTnAShifts(date, shiftsWithPunches, userHistory);

            var scheduleItems = new List<ScheduleEvent>();
            // Groups shifts by start date and puts start-less shifts under MinValue. Example:
            // shifts at 22:00 Monday and 06:00 Tuesday form two groups, so FullDate is set on
            // every shift and punch event.
            var isMultiDay = shiftsWithPunches.GroupBy(x => (x.Shift != null && x.Shift.Start.HasValue) ? x.Shift.Start.Value.Date : DateTime.MinValue.Date).Count() > 1;

            foreach (var shift in shiftsWithPunches)
            {
                shift.Shift.FullDate = isMultiDay;
                scheduleItems.Add(shift.Shift);

                // Nullable.Compare ranks null below any time, so empty placeholder punches sort
                // first.
                shift.Punches.Sort((x, y) => Nullable.Compare(x.Start, y.Start));
                foreach (var punchTime in shift.Punches)
                {
                    var punch = new ScheduleEvent
                    {
                        EventType = ScheduleEventType.Work,
                        Start = punchTime.Start,
                        End = punchTime.End,
                        PunchStartPending = punchTime.PendingStartTime,
                        PunchEndPending = punchTime.PendingEndTime,
                        HasEditedPunches = punchTime.HasManagerEdits
                    };

                    // Punches are judged against their owning shift. For the placeholder shift,
                    // start and end are null, so no flag is assigned.
                    SetScheduleEventGraceFlags(shift.Shift.Start, shift.Shift.End, punchTime, punch);

                    punch.FullDate = isMultiDay;
                    scheduleItems.Add(punch);
                }
            }

            return scheduleItems;
        }

        /// <summary>
        /// Sets in-time and in-restrict flags by inclusive window checks around the shift
        /// boundaries. Example: a 09:00 start with 5-minute grace and 15-minute restrict gives in
        /// time for 08:55–09:05 and in restrict for 08:45–09:15. A 09:10 punch gets
        /// PunchStartInTime false and PunchStartInRestrict true.
        /// </summary>
        private void SetScheduleEventGraceFlags(DateTime? start, DateTime? end, EmployeeTimecardPunch punch, ScheduleEvent punchEvent)
        {
            var graceInEarlyTime = DEFAULT_GRACE;
            var graceOutEarlyTime = DEFAULT_GRACE;
            var graceInLateTime = DEFAULT_GRACE;
            var graceOutLateTime = DEFAULT_GRACE;
            var restrictInEarlyTime = DEFAULT_RESTRICT;
            var restrictOutEarlyTime = DEFAULT_RESTRICT;
            var restrictInLateTime = DEFAULT_RESTRICT;
            var restrictOutLateTime = DEFAULT_RESTRICT;

            // Rule values are whole minutes and each one replaces its default independently, so a
            // rule giving only GraceInLate keeps the other seven defaults.
            var punchRule = m_clockManagerService.CurrentState?.User?.PunchRule;
            if (punchRule != null)
            {
                if (punchRule.GraceInEarly.HasValue)
                {
                    graceInEarlyTime = new TimeSpan(0, m_clockManagerService.CurrentState.User.PunchRule.GraceInEarly.Value, 0);
                }
                if (punchRule.GraceOutEarly.HasValue)
                {
                    graceOutEarlyTime = new TimeSpan(0, m_clockManagerService.CurrentState.User.PunchRule.GraceOutEarly.Value, 0);
                }
                if (punchRule.GraceInLate.HasValue)
                {
                    graceInLateTime = new TimeSpan(0, m_clockManagerService.CurrentState.User.PunchRule.GraceInLate.Value, 0);
                }
                if (punchRule.GraceOutLate.HasValue)
                {
                    graceOutLateTime = new TimeSpan(0, m_clockManagerService.CurrentState.User.PunchRule.GraceOutLate.Value, 0);
                }
                if (punchRule.RestrictInEarly.HasValue)
                {
                    restrictInEarlyTime = new TimeSpan(0, m_clockManagerService.CurrentState.User.PunchRule.RestrictInEarly.Value, 0);
                }
                if (punchRule.RestrictOutEarly.HasValue)
                {
                    restrictOutEarlyTime = new TimeSpan(0, m_clockManagerService.CurrentState.User.PunchRule.RestrictOutEarly.Value, 0);
                }
                if (punchRule.RestrictInLate.HasValue)
                {
                    restrictInLateTime = new TimeSpan(0, m_clockManagerService.CurrentState.User.PunchRule.RestrictInLate.Value, 0);
                }
                if (punchRule.RestrictOutLate.HasValue)
                {
                    restrictOutLateTime = new TimeSpan(0, m_clockManagerService.CurrentState.User.PunchRule.RestrictOutLate.Value, 0);
                }
            }
            // Each pair of flags is only assigned when both the punch time and the shift boundary
            // are known.
            if (punch.Start.HasValue && start.HasValue)
            {
                punchEvent.PunchStartInTime = punch.Start.Value >= start.Value.Add(-graceInEarlyTime) && punch.Start.Value <= start.Value.Add(graceInLateTime);
                punchEvent.PunchStartInRestrict = punch.Start.Value >= start.Value.Add(-restrictInEarlyTime) && punch.Start.Value <= start.Value.Add(restrictInLateTime);
            }
            if (punch.End.HasValue && end.HasValue)
            {
                punchEvent.PunchEndInTime = punch.End.Value >= end.Value.Add(-graceOutEarlyTime) && punch.End.Value <= end.Value.Add(graceOutLateTime);
                punchEvent.PunchEndInRestrict = punch.End.Value >= end.Value.Add(-restrictOutEarlyTime) && punch.End.Value <= end.Value.Add(restrictOutLateTime);
            }
        }

        /// <summary>
        /// Only valid CLOCK_IN and CLOCK_OUT entries on the given date are merged. Starts are
        /// handled before ends, so a start added here can receive an end in the second loop.
        /// </summary>
        private void AddPendingPunchesFromHistoryToTnAShifts(DateTime date, List<ShiftWithPunches> shifts, List<Punch> history)
        {
            var historyForToday = history.Where(x => x.Time.HasValue && x.Time.Value.Date == date).ToList();
            var existingStartPunchTimes = historyForToday.Where(x => x.State == ClockFunction.CLOCK_IN && x.IsValid).ToList();
            var existingEndPunchTimes = historyForToday.Where(x => x.State == ClockFunction.CLOCK_OUT && x.IsValid).ToList();
            foreach (var start in existingStartPunchTimes)
            {
                // Duplicates are matched to the minute across all shifts, so seconds are ignored.
                // A history entry at 09:00:40 counts as already present when the timecard has
                // 09:00:05.
                bool exists = shifts.Any(x => x.Punches != null && x.Punches.Any(y => y.Start.HasValue && y.Start.Value.Date == start.Time.Value.Date && y.Start.Value.Hour == start.Time.Value.Hour && y.Start.Value.Minute == start.Time.Value.Minute));
                if (!exists)
                {
                    // Start punches are matched against shift starts only. Because start.Time has
                    // a value and shifts is never empty here, a shift is always returned.
                    var shift = IdentifyMostRelevantShift(shifts, start.Time, null, true);
                    // An empty placeholder punch is filled before a new punch is added, so a shift
                    // does not keep a blank row beside a pending one.
                    var pending = shift.Punches.FirstOrDefault(x => !x.Start.HasValue && !x.End.HasValue);
                    if (pending != null)
                    {
                        pending.Start = start.Time;
                        pending.PendingStartTime = true;
                    }
                    else
                    {
                        var newPunch = new EmployeeTimecardPunch { Start = start.Time, End = null, PendingStartTime = true };
                        shift.Punches.Add(newPunch);
                    }
                }
            }
            foreach (var end in existingEndPunchTimes)
            {
                bool exists = shifts.Any(x => x.Punches != null && x.Punches.Any(y => y.End.HasValue && y.End.Value.Date == end.Time.Value.Date && y.End.Value.Hour == end.Time.Value.Hour && y.End.Value.Minute == end.Time.Value.Minute));
                if (!exists)
                {
                    // Candidates are open punches (start without end) from every shift, not only
                    // the shift nearest the end time.
                    var pending = shifts
                        .SelectMany(x => x.Punches)
                        .Where(x => x.Start.HasValue && !x.End.HasValue)
                        .ToList();

                    EmployeeTimecardPunch goodGuess = null;
                    // MinValue makes any real start before the end punch a valid first candidate.
                    DateTime currentDT = DateTime.MinValue;
                    
                    foreach (var p in pending)
                    {
                        // Keeps the latest open start before the end. Example: open starts at
                        // 08:00 and 13:00 with an end at 12:00 pick 08:00. If no open start
                        // precedes the end, the end punch is not added.
                        if(p.Start.Value > currentDT && p.Start.Value < end.Time.Value)
                        {
                            goodGuess = p;
                            currentDT = p.Start.Value;
                        }
                    }

                    if (goodGuess != null)
                    {
                        goodGuess.End = end.Time;
                        goodGuess.PendingEndTime = true;
                    }
                    
                }
            }
        }       

        /// <summary>
        /// Same as the full overload, with no punch edits.
        /// </summary>
        public List<PunchEdit> BuildPunchHistory(DateTime date, List<Punch> userHistory, List<ScheduleEvent> schedule)
        {
            return BuildPunchHistory(date, null, userHistory, schedule);
        }

        /// <summary>
        /// Merges the given edits, the date's history entries and manager-edited schedule punches
        /// into one list sorted newest first. The given edits are added as they are, without any
        /// date filter.
        /// </summary>
        public List<PunchEdit> BuildPunchHistory(DateTime date, List<PunchEdit> punchEdits, List<Punch> userHistory, List<ScheduleEvent> schedule)
        {
            var historyItems = new List<PunchEdit>();
            // When this flag is on, only history entries with a non-empty SerialNumber are kept;
            // when it is off, every entry for the date is kept.
            var filterOutPELDAVIKPunchesFromHistory = m_essConfigurationService.MobileClockingFilterPELDAVIKFromPunchHistory;
            if (punchEdits != null)
            {
                historyItems.AddRange(punchEdits);
            }
            if (userHistory != null)
            {
                historyItems.AddRange(
                    userHistory
                    .Where(x =>
                    {
                        return 
                            x.Time.HasValue &&
                            x.Time.Value.Date == date.Date && 
                            (
                                filterOutPELDAVIKPunchesFromHistory && !string.IsNullOrEmpty(x.SerialNumber) || !filterOutPELDAVIKPunchesFromHistory
                            );
                    }).Select(x => new PunchEdit
                    {
                        PunchTypeCode = x.State.GetPunchTypeCode(),
                        NewPunchTime = x.Time,
                        StatusString = x.GetUserHistoryProcessingStateString(),
                        IsEdited = false
                    })
                );
            }

            // include any manager edits made from shifts that are for this day
            if (schedule != null)
            {
                // HasEditedPunches is copied from the timecard's HasManagerEdits when
                // BuildShiftAndPunchDataIntoScheduleEvents builds punch events.
                var editedPunches = schedule.Where(x => x.HasEditedPunches).ToList();
                foreach (var editPunch in editedPunches)
                {
                    // Skips an edited time when any item already has the same date, hour and
                    // minute. This includes items added earlier in this loop, so two events with
                    // the same minute produce one entry.
                    if (editPunch.Start.HasValue && !historyItems.Any(x => x.NewPunchTime.HasValue && editPunch.Start.HasValue && x.NewPunchTime.Value.Date == editPunch.Start.Value.Date && x.NewPunchTime.Value.Hour == editPunch.Start.Value.Hour && x.NewPunchTime.Value.Minute == editPunch.Start.Value.Minute))
                    {
                        historyItems.Add(new PunchEdit
                        {
                            PunchTypeCode = ClockFunction.CLOCK_IN.GetPunchTypeCode(),
                            NewPunchTime = editPunch.Start,
                            StatusString = m_localiser.Get("punch_history_processing_edited"),
                            IsEdited = true
                        });
                    }
                    // End times are checked against the same list, so an end at the same minute as
                    // an existing start is also skipped.
                    if (editPunch.End.HasValue && !historyItems.Any(x => x.NewPunchTime.HasValue && editPunch.End.HasValue && x.NewPunchTime.Value.Date == editPunch.End.Value.Date && x.NewPunchTime.Value.Hour == editPunch.End.Value.Hour && x.NewPunchTime.Value.Minute == editPunch.End.Value.Minute))
                    {
                        historyItems.Add(new PunchEdit
                        {
                            PunchTypeCode = ClockFunction.CLOCK_OUT.GetPunchTypeCode(),
                            NewPunchTime = editPunch.End,
                            StatusString = m_localiser.Get("punch_history_processing_edited"),
                            IsEdited = true
                        });
                    }
                }
            }

            // sort newest at top
            historyItems.Sort((x, y) => Nullable.Compare(y.NewPunchTime, x.NewPunchTime));
            return historyItems;
        }

        /// <summary>
        /// Returns the shift whose start, or end when checkAgainstShiftStart is false, is closest
        /// to the matching punch time. A single shift is returned whatever the times are, even when
        /// both are null. With several shifts, null is returned when the side being compared is
        /// missing.
        /// </summary>
        private ShiftWithPunches IdentifyMostRelevantShift(List<ShiftWithPunches> shifts, DateTime? start, DateTime? end, bool checkAgainstShiftStart)
        {
            if (shifts == null)
                return null;

            if (shifts.Count == 0)
                return null;

            if (shifts.Count == 1)
                return shifts[0];

            if (start.HasValue || end.HasValue)
            {
                if (checkAgainstShiftStart && !start.HasValue)
                    return null;
                if (!checkAgainstShiftStart && !end.HasValue)
                    return null;

                // multiple shifts
                var comparisonTime = checkAgainstShiftStart ? start.Value : end.Value;

                var targetShift = shifts[0];
                var closestTime = checkAgainstShiftStart ? targetShift.Shift.Start.Value : targetShift.Shift.End.Value;
                var closestIndex = 0;
                // Distance is the absolute difference in milliseconds. Example: a 08:55 start
                // against shifts starting at 09:00 and 17:00 gives 300000 and 29100000, so the
                // first shift wins.
                var closestDiff = (long)Math.Abs((comparisonTime - closestTime).TotalMilliseconds);
                for (int x = 1; x < shifts.Count; x++)
                {
                    var testShift = shifts[x];
                    var testTime = checkAgainstShiftStart ? testShift.Shift.Start.Value : testShift.Shift.End.Value;
                    var testDiff = (long)Math.Abs((comparisonTime - testTime).TotalMilliseconds);
                    // The strict comparison means a tie keeps the earlier shift in list order.
                    if (testDiff < closestDiff)
                    {
                        closestDiff = testDiff;
                        closestIndex = x;
                    }
                }

                return shifts[closestIndex];
            }
            return null;
        }
    }
}
