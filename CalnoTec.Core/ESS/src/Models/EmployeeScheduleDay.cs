/*
 * Builds one day of an employee's schedule for display from a raw schedule day, its timecard and
 * the employee's swap requests. The constructor turns time-off requests and scheduled shifts into
 * ScheduleEvent items, and it splits shifts at job transfers through CreateShift. It then sorts
 * the items by start time, stores them in Events and calls BuildDetailedEvents.
 * BuildDetailedEvents reads Events and produces DetailedEvents, which adds location markers, meal
 * and break blocks and the working segments between them. Events must be set before
 * BuildDetailedEvents runs, and both arrays are filled once, at construction, using the shared
 * localiser and time formatter for every label.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Consortium.Client.Core;
using PELDAVIK.WFM.API;
using Newtonsoft.Json;
using CalnoTec.Core.ESS.Helpers.Extensions;
using CalnoTec.Core.Extensions;
using CalnoTec.Core.Helpers;
using CalnoTec.Core.Models.Schedule;
using CalnoTec.Core.Models.TimeAndAttendance;
using CalnoTec.Core.Services;

namespace CalnoTec.Core.ESS.Models
{
    public class EmployeeScheduleDay : BaseScheduleDay
    {
        /// <summary>
        /// The raw source day is kept on the object but left out of JSON serialization.
        /// </summary>
        [JsonIgnore]
        public PELDAVIKEmployeeScheduleDay m_scheduleDay;

        readonly ITimeFormatService m_timeFormatService;
        readonly IStringService m_localiser;

        /// <summary>
        /// Does no event building, so Events and DetailedEvents keep whatever the base constructor
        /// gives them.
        /// </summary>
        public EmployeeScheduleDay() : base() { }

        /// <summary>
        /// The day, its time-off list, its shift list and either swap list may be null; a null swap
        /// list just leaves the swap flags false. essConfig decides whether time-off types are
        /// shown and is passed on for the meal and break strings.
        /// </summary>
        public EmployeeScheduleDay(int essSiteID, PELDAVIKEmployeeScheduleDay day, EmployeeTimecardDay timecardDay, List<SwapShiftRequest> myswaps, List<SwapShiftRequest> otherswaps, IStringService stringService, ITimeFormatService timeFormatService, IESSConfigurationService essConfig)
            : base()
        {
            m_scheduleDay = day;
            // Date keeps its default when no day is given.
            if (day != null) Date = day.BusinessDate;
            TimeCardData = timecardDay;
            m_localiser = stringService;
            m_timeFormatService = timeFormatService;


            var events = new List<ScheduleEvent>();

            if (day != null)
            {
                if (day.TimeOffRequestDays != null)
                {
                    foreach (var timeoff in day.TimeOffRequestDays)
                    {
                        var scev = new ScheduleEvent();

                        // All-day time off covers the business date from midnight to 23:59:59.
                        if (timeoff.IsAllDay)
                        {
                            scev.Start = Date.Date;
                            scev.End = Date.Add(new TimeSpan(23, 59, 59));
                        }
                        else
                        {
                            // Partial time off uses the request's own start and end times.
                            scev.Start = timeoff.PartialStart;
                            scev.End = timeoff.PartialEnd;
                        }

                        scev.IsAllDay = timeoff.IsAllDay;
                        // When the configuration hides time-off types, the label is an empty
                        // string.
                        scev.TimeOffType = essConfig.ShowTimeOffType ? timeoff.TimeOffType.TypeName : string.Empty;
                        scev.EventType = ScheduleEventType.TimeOff;
                        scev.TimeOffRequestId = timeoff.TimeOffRequestID;

                        // Any status code other than "a", "p" or "d" leaves TimeOffStatus and its
                        // label at their defaults.
                        switch (timeoff.StatusCode)
                        {
                            case "a":
                                // approved
                                scev.TimeOffStatus = PELDAVIK.WFM.API.RequestStatus.APPROVED;
                                scev.TimeOffStatusLabel = m_localiser.Get("approved_type");
                                break;
                            case "p":
                                // pending
                                scev.TimeOffStatus = PELDAVIK.WFM.API.RequestStatus.PENDING;
                                scev.TimeOffStatusLabel = m_localiser.Get("pending_type");
                                break;
                            case "d":
                                // denied
                                scev.TimeOffStatus = PELDAVIK.WFM.API.RequestStatus.DENIED;
                                scev.TimeOffStatusLabel = m_localiser.Get("denied_type");
                                break;
                        }

                        events.Add(scev);
                    }
                }


                if (day.PayScheduledShifts != null)
                {
                    foreach (var shift in day.PayScheduledShifts)
                    {
                        // Null entries in the shift list are ignored.
                        if (shift == null) continue;

                        if (shift.Start.Date != day.BusinessDate.Date) continue; // skip overnight for next day

                        var start = shift.Start;
                        var end = shift.End;
                        var jobrole = shift.Job.Name;
                        var jobID = shift.Job.ID;

                        // A swap counts only while it is ACCEPTED or PENDING and only when its
                        // original shift is this shift; swaps with any other status leave both
                        // flags false.
                        var hasSwapRequestedByMe = myswaps != null && myswaps.Any(x => (x.RequestedStatus == PELDAVIK.WFM.API.RequestStatus.ACCEPTED || x.RequestedStatus == PELDAVIK.WFM.API.RequestStatus.PENDING) && x.OriginalShift != null && x.OriginalShift.ShiftID == shift.ScheduledShiftId);
                        var hasSwapRequestedByOther = otherswaps != null && otherswaps.Any(x => (x.RequestedStatus == PELDAVIK.WFM.API.RequestStatus.ACCEPTED || x.RequestedStatus == PELDAVIK.WFM.API.RequestStatus.PENDING) && x.OriginalShift != null && x.OriginalShift.ShiftID == shift.ScheduledShiftId);

                        // When both lists hold a matching swap, the other party's swap is assigned
                        // second, so its SwapID is the one stored.
                        SwapShiftRequest relevantSwap = null;
                        if (hasSwapRequestedByMe)
                        {
                            relevantSwap = myswaps.First(x => (x.RequestedStatus == PELDAVIK.WFM.API.RequestStatus.ACCEPTED || x.RequestedStatus == PELDAVIK.WFM.API.RequestStatus.PENDING) && x.OriginalShift != null && x.OriginalShift.ShiftID == shift.ScheduledShiftId);
                        }
                        if (hasSwapRequestedByOther)
                        {
                            relevantSwap = otherswaps.First(x => (x.RequestedStatus == PELDAVIK.WFM.API.RequestStatus.ACCEPTED || x.RequestedStatus == PELDAVIK.WFM.API.RequestStatus.PENDING) && x.OriginalShift != null && x.OriginalShift.ShiftID == shift.ScheduledShiftId);
                        }

                        if (shift.JobTransfers != null)
                        {
                            // Each transfer closes the current segment at the transfer time and
                            // opens the next in the new job. E.g. 9:00-17:00 with a transfer at
                            // 13:00 gives 9:00-13:00 in the first job and 13:00-17:00 in the
                            // second. jobID follows the transfer, so each segment carries its own
                            // job's ID.
                            foreach (var transfer in shift.JobTransfers)
                            {
                                end = transfer.Time;

                                // Passing true marks this as a transfer segment, so CreateShift
                                // gives it zero paid hours. Only the final segment after the loop
                                // carries the shift's net hours, which keeps the total from being
                                // counted once per segment.
                                var scev = CreateShift(essSiteID, shift, start, end, jobrole, jobID, true, essConfig);

                                if (scev != null)
                                {
                                    scev.ShiftSwapRequestedByMe = hasSwapRequestedByMe;
                                    scev.ShiftSwapRequestedByOther = hasSwapRequestedByOther;
                                    scev.ShiftSwapID = relevantSwap != null ? relevantSwap.SwapID : 0;

                                    events.Add(scev);
                                };

                                // After a segment is closed, the next one starts at the transfer
                                // time in the new job and runs to the shift end until a later
                                // transfer shortens it.
                                jobrole = transfer.Job.Name;
                                jobID = transfer.Job.ID;
                                start = end;
                                end = shift.End;
                            }
                        }

                        // The final segment is the whole shift when there are no transfers;
                        // otherwise it runs from the last transfer to shift.End.
                        var sce = CreateShift(essSiteID, shift, start, end, jobrole, jobID, false, essConfig);

                        if (sce != null)
                        {
                            sce.ShiftSwapRequestedByMe = hasSwapRequestedByMe;
                            sce.ShiftSwapRequestedByOther = hasSwapRequestedByOther;
                            sce.ShiftSwapID = relevantSwap != null ? relevantSwap.SwapID : 0;

                            events.Add(sce);
                        };
                    }
                }

                // A day with neither time off nor shifts gets one all-day NoShifts placeholder so
                // the view has something to show. A null day adds nothing, and Events ends up
                // empty.
                if (events.Count == 0)
                {
                    events.Add(new ScheduleEvent
                    {
                        EventType = ScheduleEventType.NoShifts,
                        IsAllDay = true
                    });
                }
            }

            // The comparison reads Start.Value. The NoShifts placeholder, which has no Start, is
            // only added when the list would otherwise be empty, so the count is one and the sort
            // is skipped.
            if (events.Count > 1)
            {
                events.Sort(delegate (ScheduleEvent x, ScheduleEvent y)
                {
                    return DateTime.Compare(x.Start.Value, y.Start.Value);
                });
            }

            // Events has to be assigned first because BuildDetailedEvents reads it.
            Events = events.ToArray();
            BuildDetailedEvents();
        }

        /// <summary>
        /// Builds one event for a whole shift or a transfer segment, holding its times, job, site,
        /// the schedule details between start and end, the time labels and the meal and break
        /// strings. It returns null for a zero-length span, which callers skip; for example, a
        /// transfer exactly at the shift start gives start equal to end for the first segment.
        /// </summary>
        ScheduleEvent CreateShift(int essSiteID, PELDAVIKEmployeeScheduledShift shift, DateTime start, DateTime end, string jobrole, int jobID, bool isTransfer, IESSConfigurationService essConfig)
        {
            // skip empty shifts
            if (start == end) { return null; }

            // A shift borrowed to another site is typed Borrow and takes that site's ID and,
            // further down, its name as the location; every other shift uses the ESS site ID that
            // was passed in.
            var sce = new ScheduleEvent
            {
                Start = start,
                End = end,
                ShiftRole = jobrole,
                ShiftJobID = jobID,
                ShiftId = shift.ScheduledShiftId,
                EventType = shift.BorrowedToSite != null ? ScheduleEventType.Borrow : ScheduleEventType.Shift,

                ScheduleDetails = shift.GetScheduleDetails(start, end),
                ShiftTimeLabel = $"{m_timeFormatService.FormatTime(start)} - {m_timeFormatService.FormatTime(end)}",
                ShiftFullTimeLabel = $"{m_timeFormatService.FormatTime(start)} - {m_timeFormatService.FormatTime(end)}",
                SiteID = shift.BorrowedToSite == null ? essSiteID : shift.BorrowedToSite.ID
            };

            sce.SetMealAndBreakStrings(m_localiser, m_timeFormatService, essConfig);

            if (!isTransfer)
            {
                sce.ShiftPaidHours = shift.NetHours;
            }
            else
            {
                sce.ShiftPaidHours = 0;
            }

            if (sce.EventType == ScheduleEventType.Borrow)
            {
                sce.ShiftLocation = shift.BorrowedToSite.Name;
            }

            return sce;
        }

        /// <summary>
        /// Expands Events into DetailedEvents for the detailed view. Time-off and placeholder
        /// entries pass through, with time off relabelled when it is not alone. Each shift is cut
        /// at its meal and break details, so the output alternates between work segments and meal
        /// or break blocks.
        /// </summary>
        void BuildDetailedEvents()
        {
            var newevents = new List<ScheduleEvent>();

            // If any event on the day is borrowed, every shift gets a Location marker in front of
            // it. The marker is flagged IsExternalLocation for borrowed shifts, so home shifts and
            // borrowed shifts can be told apart.
            var hasBorrowedShift = false;
            foreach (var oldevent in Events)
            {
                hasBorrowedShift |= oldevent.EventType == ScheduleEventType.Borrow;
            }

            // True only when the day has exactly one event and that event is time off; the length
            // check keeps Events[0] from being read on an empty array.
            bool onlyTimeOffShift = true;
            onlyTimeOffShift &= Events.Length == 1;
            onlyTimeOffShift &= Events.Length != 0 ? Events[0].EventType == ScheduleEventType.TimeOff : false;

            for (var x = 0; x < Events.Length; x++)
            {
                var oldevent = Events[x];
                if (oldevent.EventType == ScheduleEventType.NoShifts || oldevent.EventType == ScheduleEventType.TimeOff)
                {
                    // Time off that shares the day with other events is copied with its formatted
                    // time range appended to the type, so a type T becomes "T (9:00 - 13:00)". A
                    // lone time-off event is kept as it is.
                    if (oldevent.EventType == ScheduleEventType.TimeOff && !onlyTimeOffShift)
                    {
                        var newEvent = new ScheduleEvent();
                        newEvent.EventType = oldevent.EventType;
                        newEvent.End = oldevent.End;
                        newEvent.Start = oldevent.Start;
                        newEvent.IsAllDay = oldevent.IsAllDay;
                        newEvent.TimeOffRequestId = oldevent.TimeOffRequestId;
                        newEvent.TimeOffStatus = oldevent.TimeOffStatus;
                        newEvent.TimeOffStatusLabel = oldevent.TimeOffStatusLabel;
                        newEvent.TimeOffType = $"{oldevent.TimeOffType} ({m_timeFormatService.FormatTime(oldevent.Start.Value)} - {m_timeFormatService.FormatTime(oldevent.End.Value)})";
                        newevents.Add(newEvent);

                    }
                    else
                    {
                        // NoShifts placeholders, and a lone time-off event, are passed through
                        // unchanged.
                        newevents.Add(oldevent);
                    }
                    continue;
                }
                if (oldevent.EventType == ScheduleEventType.Shift || oldevent.EventType == ScheduleEventType.Borrow)
                {
                    if (hasBorrowedShift)
                    {
                        newevents.Add(new ScheduleEvent
                        {
                            EventType = ScheduleEventType.Location,
                            ShiftLocation = oldevent.ShiftLocation,
                            Start = oldevent.Start,
                            End = oldevent.End,
                            IsExternalLocation = oldevent.EventType == ScheduleEventType.Borrow
                        });
                    }

                    // A shift with no details is kept whole.
                    if (oldevent.ScheduleDetails == null || oldevent.ScheduleDetails.Length == 0)
                    {
                        newevents.Add(oldevent);
                        continue;
                    }

                    // start marks the end of the last piece already covered. Each non-Role detail
                    // turns the gap before it into a Shift segment and moves start to the detail's
                    // end. For example, 9:00-17:00 with a break at 12:00-12:30 gives a shift from
                    // 9:00 to 12:00, then the break, then the tail from 12:30 to 17:00 added
                    // below.
                    var start = oldevent.Start.Value;

                    ScheduleEvent startevent = null;
                    for (var i = 0; i < oldevent.ScheduleDetails.Length; i++)
                    {
                        var detail = oldevent.ScheduleDetails[i];

                        // Role details neither split the shift nor move start.
                        if (detail.DetailType == "Role")
                        {
                            continue;
                        }

                        // No gap segment is made when the detail begins exactly where the previous
                        // one ended, such as a break that directly follows a meal.
                        if (start != detail.Start)
                        {
                            startevent = new ScheduleEvent
                            {
                                EventType = ScheduleEventType.Shift,
                                Start = start,
                                End = detail.Start,
                                ShiftLocation = oldevent.ShiftLocation,
                                ShiftId = oldevent.ShiftId,
                                ShiftTimeLabel = $"{m_timeFormatService.FormatTime(start)} - {m_timeFormatService.FormatTime(detail.Start)}",
                                ShiftFullTimeLabel = oldevent.ShiftFullTimeLabel,
                                ShiftPaidHours = oldevent.ShiftPaidHours,
                                ShiftRole = oldevent.ShiftRole,
                                ShiftJobID = oldevent.ShiftJobID,
                                ShiftSwapRequestedByMe = oldevent.ShiftSwapRequestedByMe,
                                ShiftSwapRequestedByOther = oldevent.ShiftSwapRequestedByOther,
                                ShiftSwapID = oldevent.ShiftSwapID,
                            };

                            newevents.Add(startevent);
                        }

                        if (detail.DetailType == "Meal" || detail.DetailType == "Break")
                        {
                            var type = ScheduleEventType.Break;
                            var text = "";

                            if (detail.DetailType == "Meal")
                            {
                                type = ScheduleEventType.Meal;
                                // The minutes come from NetHours, rounded, so 0.5 hours gives
                                // "Meal (30 Minutes)". That text goes into ShiftRole, and ShiftId
                                // takes the detail's ID rather than the shift's ID.
                                text = $"{type} ({Math.Round(detail.NetHours * 60)} Minutes)";
                            }
                            else if (detail.DetailType == "Break")
                            {
                                type = ScheduleEventType.Break;
                                text = $"{type} ({Math.Round(detail.NetHours * 60)} Minutes)";
                            }

                            newevents.Add(new ScheduleEvent
                            {
                                EventType = type,
                                Start = detail.Start,
                                End = detail.End,
                                ShiftId = detail.ID,
                                ShiftTimeLabel = $"{m_timeFormatService.FormatTime(detail.Start)} - {m_timeFormatService.FormatTime(detail.End)}",
                                ShiftFullTimeLabel = oldevent.ShiftFullTimeLabel,
                                ShiftPaidHours = oldevent.ShiftPaidHours,
                                ShiftRole = text
                            });
                        }

                        // Moves start past the detail, so the next gap or the final tail begins at
                        // the detail's end.
                        start = detail.End;
                    }

                    // Whatever remains after the last detail becomes a closing segment, unless the
                    // details reach the shift end exactly.
                    if (start != oldevent.End.Value)
                    {
                        var endevent = new ScheduleEvent
                        {
                            EventType = ScheduleEventType.Shift,
                            Start = start,
                            End = oldevent.End,
                            ShiftId = oldevent.ShiftId,
                            ShiftLocation = oldevent.ShiftLocation,
                            ShiftTimeLabel = $"{m_timeFormatService.FormatTime(start)} - {m_timeFormatService.FormatTime(oldevent.End.Value)}",
                            ShiftFullTimeLabel = oldevent.ShiftFullTimeLabel,
                            ShiftPaidHours = oldevent.ShiftPaidHours,
                            ShiftSwapRequestedByMe = oldevent.ShiftSwapRequestedByMe,
                            ShiftSwapRequestedByOther = oldevent.ShiftSwapRequestedByOther,
                            ShiftSwapID = oldevent.ShiftSwapID,
                            ShiftRole = oldevent.ShiftRole,
                            ShiftJobID = oldevent.ShiftJobID
                        };

                        newevents.Add(endevent);
                    }
                }
            }

            // Built once, after every event in Events has been walked in sorted order.
            DetailedEvents = newevents.ToArray();
        }
    }
}
