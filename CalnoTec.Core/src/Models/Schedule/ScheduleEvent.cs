/*
 * Models one calendar entry of a schedule (shift, external shift, time off, break or meal), along
 * with its shift-swap flags, time-off request data, job details and break/meal detail rows. Most
 * members are plain properties filled by callers. The [JsonIgnore] properties either derive from
 * EventType, Start/End and the swap flags, or hold view state kept out of Json.NET serialization.
 * TotalLayers turns those flags plus the break and meal rows of ScheduleDetails into a count, and
 * ShowShiftSwap reads the configuration service from the TinyIoC container on each access.
 * ScheduleDetail classifies each detail row by its DetailType code.
 */
using System.Collections.Generic;
using System;
using PELDAVIK.WFM.API;
using TinyIoC;
using CalnoTec.Core.Services;
using Newtonsoft.Json;
using System.Linq;

namespace CalnoTec.Core.Models.Schedule
{
    public class ScheduleEvent
    {
        public string EventColour { get; set; }
        public ScheduleEventType EventType { get; set; }

        public DateTime? Start { get; set; }
        public DateTime? End { get; set; }
        /// <summary>
        /// Kept apart from Start/End; ShiftSummary copies these into OriginalTimeoffStart/End,
        /// mapping null to DateTime.MinValue.
        /// </summary>
        public DateTime? OriginalTimeOffStart { get; set; }
        public DateTime? OriginalTimeOffEnd { get; set; }

        public bool IsAllDay { get; set; }

        public bool ShiftSwapRequestedByMe { get; set; }
        public bool ShiftSwapRequestedByOther { get; set; }

        public int ShiftSwapID { get; set; }

        public RequestStatus TimeOffStatus { get; set; }
        public string TimeOffStatusLabel { get; set; }
        public string TimeOffType { get; set; }
        public long TimeOffRequestId { get; set; }

        private int m_shiftID;

        public int ShiftId
        {
            get
            {
                return m_shiftID;
            }
            set
            {
                m_shiftID = value;
            }
        }
        public string ShiftTimeLabel { get; set; }
        public string ShiftFullTimeLabel { get; set; }
        public float ShiftPaidHours { get; set; }
        public string ShiftRole { get; set; }
        public int ShiftJobID { get; set; }
        public List<JobDetail> JobDetails { get; set; }
        public string ShiftLocation { get; set; }
        public int? SiteID { get; set; }
        public int? PunchedShiftId { get; set; }
        public ScheduleDetail[] ScheduleDetails { get; set; }

        public bool IsPreviousWeek { get; set; }

        public FixedShiftStatus FixedShiftState { get; set; }

        public string BreaksAndMealsString { get; set; }
        public string BreaksAndMealsTimesString { get; set; }

        [JsonIgnore]
        public int TotalLayers
        {
            get
            {
                var layers = 1;
                if (EventType == ScheduleEventType.ExternalShift)
                {
                    layers++;
                }
                if (ShiftSwapRequestedByMe || IsOriginalShiftInSwap)
                {
                    layers++;
                }
                if (ShiftSwapRequestedByOther || IsRequestedShiftInSwap)
                {
                    layers++;
                }
                if (!string.IsNullOrEmpty(BreaksAndMealsString) || !string.IsNullOrEmpty(BreaksAndMealsString))
                {
                    // A null ScheduleDetails counts as zero rows, which still falls to the single
                    // extra layer below.
                    var breaksMealsCount = ScheduleDetails?.Count(p => p.IsBreak || p.IsMeal) ?? 0;
                    if (breaksMealsCount > 3)
                    {
                        layers += breaksMealsCount / 2;
                    }
                    else
                    {
                        layers++;
                    }
                }
                return layers;
            }
        }

        [JsonIgnore]
        public bool IsHoliday
        {
            get
            {
                return EventType == ScheduleEventType.TimeOff;
            }
        }

        [JsonIgnore]
        public bool IsShift
        {
            get
            {
                return EventType == ScheduleEventType.Shift || EventType == ScheduleEventType.ExternalShift;
            }
        }

        [JsonIgnore]
        public bool IsBreak
        {
            get
            {
                return EventType == ScheduleEventType.Break;
            }
        }

        [JsonIgnore]
        public bool IsMeal
        {
            get
            {
                return EventType == ScheduleEventType.Meal;
            }
        }

        /// <summary>
        /// Set by callers; TotalLayers and ShowOriginalShiftSwap treat it the same as
        /// ShiftSwapRequestedByMe.
        /// </summary>
        [JsonIgnore]
        public bool IsOriginalShiftInSwap { get; set; }

        [JsonIgnore]
        public bool IsRequestedShiftInSwap { get; set; }

        [JsonIgnore]
        public bool ShowOriginalShiftSwap
        {
            get
            {
                return IsOriginalShiftInSwap || ShiftSwapRequestedByMe;
            }
        }

        [JsonIgnore]
        public bool ShowRequestedShiftSwap
        {
            get
            {
                return IsRequestedShiftInSwap || ShiftSwapRequestedByOther;
            }
        }

        public bool IsExternalLocation { get; set; }

        [JsonIgnore]
        public bool PunchStartInRestrict { get; set; }

        [JsonIgnore]
        public bool PunchEndInRestrict { get; set; }

        [JsonIgnore]
        public bool PunchStartInTime { get; set; }

        [JsonIgnore]
        public bool PunchEndInTime { get; set; }

        [JsonIgnore]
        public bool PunchStartPending { get; set; }

        [JsonIgnore]
        public bool PunchEndPending { get; set; }

        [JsonIgnore]
        public bool HasStartOrEndTime { get { return Start.HasValue || End.HasValue; } }

        /// <summary>
        /// Always the exact negation of HasStartOrEndTime.
        /// </summary>
        [JsonIgnore]
        public bool HasNoTimeValues { get { return !Start.HasValue && !End.HasValue; } }

        [JsonIgnore]
        public bool HasEditedPunches { get; set; }

        [JsonIgnore]
        public bool FullDate { get; set; }

        /// <summary>
        /// A missing Start becomes DateTime.MinValue, so an event without a start can never be
        /// swapped. The test compares local calendar dates, so an event later today does not
        /// qualify, only one from tomorrow on.
        /// </summary>
        [JsonIgnore]
        public bool CanShiftSwap
        {
            get
            {
                return !ShiftSwapRequestedByMe && Start.GetValueOrDefault().Date > DateTime.Now.Date;
            }
        }

        /// <summary>
        /// Resolves IESSConfigurationService from TinyIoCContainer.Current on every read, so the
        /// service must be resolvable whenever this is read. Because it has no [JsonIgnore], that
        /// includes Json.NET serializing the event.
        /// </summary>
        public bool ShowShiftSwap
        {
            get
            {
                var essCService = TinyIoCContainer.Current.Resolve<IESSConfigurationService>();
                return essCService.ShiftSwapEnabled && CanShiftSwap;
            }
        }

        public ScheduleEvent()
        {
        }

        /// <summary>
        /// Shallow copy of a subset of properties. ScheduleDetails and JobDetails point to the same
        /// array and list as the source. Members not listed, such as OriginalTimeOffStart/End,
        /// PunchedShiftId, the breaks-and-meals strings, IsExternalLocation and the punch flags,
        /// keep their defaults in the copy.
        /// </summary>
        public ScheduleEvent Clone()
        {
            var item = new ScheduleEvent
            {
                EventType = EventType,
                Start = Start,
                End = End,
                IsAllDay = IsAllDay,
                ShiftSwapRequestedByMe = ShiftSwapRequestedByMe,
                ShiftSwapRequestedByOther = ShiftSwapRequestedByOther,
                ShiftSwapID = ShiftSwapID,
                TimeOffStatus = TimeOffStatus,
                TimeOffStatusLabel = TimeOffStatusLabel,
                TimeOffType = TimeOffType,
                TimeOffRequestId = TimeOffRequestId,
                ShiftId = ShiftId,
                ShiftTimeLabel = ShiftTimeLabel,
                ShiftFullTimeLabel = ShiftFullTimeLabel,
                ShiftPaidHours = ShiftPaidHours,
                ShiftRole = ShiftRole,
                ShiftJobID = ShiftJobID,
                ShiftLocation = ShiftLocation,
                ScheduleDetails = ScheduleDetails,
                IsOriginalShiftInSwap = IsOriginalShiftInSwap,
                IsRequestedShiftInSwap = IsRequestedShiftInSwap,
                EventColour = EventColour,
                FullDate = FullDate,
                SiteID = SiteID,
                FixedShiftState = FixedShiftState,
                IsPreviousWeek = IsPreviousWeek,
                JobDetails = JobDetails
            };
            return item;
        }
    }

    /// <summary>
    /// One sub-period of a shift; its Is* properties accept either a one-letter code or the
    /// matching constant, so "b" and "Break" both mark a break.
    /// </summary>
    public class ScheduleDetail
    {
        public const string c_Break = "Break";
        public const string c_Meal = "Meal";
        public const string c_Role = "Role";

        public int ID { get; set; }
        public string DetailType { get; set; }
        public DateTime Start { get; set; }
        public DateTime End { get; set; }
        public float NetHours { get; set; }

        [JsonIgnore]
        public bool IsBreak
        {
            get
            {
                // The comparison is case-sensitive and ordinal, and a null DetailType throws
                // NullReferenceException here and in IsMeal and IsRole.
                return DetailType.Equals("b") || DetailType.Equals(c_Break);
            }
        }
        [JsonIgnore]
        public bool IsMeal
        {
            get
            {
                return DetailType.Equals("m") || DetailType.Equals(c_Meal);
            }
        }
        [JsonIgnore]
        public bool IsRole
        {
            get
            {
                return DetailType.Equals("r") || DetailType.Equals(c_Role);
            }
        }
    }
}
