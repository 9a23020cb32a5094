/*
 * Object graph for one employee's weekly schedule, filled by Json.NET. A schedule holds the user,
 * home site and days. Each day holds time off and shifts, and each shift holds its job, transfers
 * and detail segments. Only PELDAVIKTimeOffType does its own work. It takes unmatched JSON members
 * into a dictionary and derives its ID and name after deserialization, so payloads that use
 * different member names still fill the same fields.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PELDAVIK.WFM.API
{
    public class PELDAVIKEmployeeSchedule
    {
        public PELDAVIKUserDetails User { get; set; }
        public PELDAVIKSiteDetails HomeSite { get; set; }
        public DateTime WeekStarting { get; set; }
        public float NetScheduledHours { get; set; }
        public string Uri { get; set; }
        public PELDAVIKEmployeeScheduleDay[] Days { get; set; }
        public string ID { get; set; }
        public bool HasUnpostedShifts { get; set; }
    }

    /// <summary>
    /// Members are public so the serializer fills them and callers can read them.
    /// </summary>
    public class PELDAVIKUserDetails
    {
        public string NickName { get; set; }
        public string Uri { get; set; }
        public int ID { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
    }

    /// <summary>
    /// Same as PELDAVIKUserDetails: the public members are set by deserialization.
    /// </summary>
    public class PELDAVIKSiteDetails
    {
        public string Name { get; set; }
        public string Uri { get; set; }
        public int ID { get; set; }
    }

    public class PELDAVIKEmployeeScheduleDay
    {
        /// <summary>
        /// A public field rather than a property; Json.NET binds public fields by name the same
        /// way.
        /// </summary>
        public PELDAVIKEmployeeScheduledTimeOff[] TimeOffRequestDays;
        public float NetScheduledHours { get; set; }
        public bool DayInPast { get; set; }
        public string Uri { get; set; }
        public string ID { get; set; }
        public DateTime BusinessDate { get; set; }
        public PELDAVIKEmployeeScheduledShift[] PayScheduledShifts { get; set; }
    }

    public class PELDAVIKJobTransfer
    {
        public PELDAVIKJobSummary Job { get; set; }
        public DateTime Time { get; set; }
        public string Uri { get; set; }
        public string ID { get; set; }
    }

    public class PELDAVIKEmployeeScheduledTimeOff
    {
        public string StatusCode { get; set; }
        public DateTime CalendarDate { get; set; }
        public bool IsAllDay { get; set; }
        public PELDAVIKTimeOffType TimeOffType { get; set; }
        public long TimeOffRequestID { get; set; }
        public DateTime? PartialStart { get; set; }
        public DateTime? PartialEnd { get; set; }
    }

    public class PELDAVIKTimeOffType
    {
        /// <summary>
        /// Ignored for direct binding; OnDeserialized sets this from the extension data instead.
        /// </summary>
        [JsonIgnore]
        public string TypeName { get; set; }
        [JsonIgnore]
        public int TypeID { get; set; }

        public bool IsTrackedAsWholeDays { get; set; }
        public bool TrackApprovedAccruals { get; set; }

        /// <summary>
        /// Collects every JSON member that has no bound property on this class.
        /// </summary>
        [JsonExtensionData]
        private IDictionary<string, Newtonsoft.Json.Linq.JToken> m_additionalData;
        /// <summary>
        /// Creating the dictionary up front keeps it non-null when OnDeserialized calls ContainsKey
        /// on it.
        /// </summary>
        public PELDAVIKTimeOffType()
        {
            m_additionalData = new Dictionary<string, Newtonsoft.Json.Linq.JToken>();
        }
        /// <summary>
        /// The order of the checks sets the precedence. "TypeID" overrides "ID", and "Name"
        /// overrides "TypeName". For example, {"ID":3,"TypeID":7} gives TypeID 7. When no matching
        /// key arrives, the field keeps its default (0 or null).
        /// </summary>
        [OnDeserialized]
        private void OnDeserialized(StreamingContext context)
        {
            if (m_additionalData.ContainsKey("ID"))
            {
                TypeID = m_additionalData["ID"].Value<int>();
            }

            if (m_additionalData.ContainsKey("TypeID"))
            {
                TypeID = m_additionalData["TypeID"].Value<int>();
            }

            if (m_additionalData.ContainsKey("TypeName"))
            {
                TypeName = m_additionalData["TypeName"].Value<string>();
            }

            if (m_additionalData.ContainsKey("Name"))
            {
                TypeName = m_additionalData["Name"].Value<string>();
            }
        }
    }

    /// <summary>
    /// A shift. May represent shifts in the future or the past.
    /// </summary>
    public class PELDAVIKEmployeeScheduledShift
    {
        public DateTime End { get; set; }
        public DateTime Start { get; set; }
        public float BreakHours { get; set; }
        public int ScheduledShiftId { get; set; }
        public PELDAVIKBorrowedSiteSummary BorrowedToSite { get; set; }
        public float MealHours { get; set; }
        /// <summary>
        /// Typed object, so Json.NET stores the raw JSON token here without mapping it.
        /// </summary>
        public object SwapShiftSummary { get; set; }
        public DateTime StartOfLaborWeek { get; set; }
        public PELDAVIKJobSummary Job { get; set; }
        public string ScheduledShiftUri { get; set; }
        /// <summary>
        /// Kept as the string sent in the payload; no values are interpreted here.
        /// </summary>
        public string DayCutStatus { get; set; }
        public PELDAVIKJobTransfer[] JobTransfers { get; set; }
        public PELDAVIKScheduleDetail[] ScheduleDetails { get; set; }
        public string Uri { get; set; }
        public float NetHours { get; set; }
    }

    /// <summary>
    /// Also reused by the timecard punched and scheduled shift classes.
    /// </summary>
    public class PELDAVIKJobSummary
    {
        public string Name { get; set; }
        public string Uri { get; set; }
        public int ID { get; set; }
    }

    public class PELDAVIKBorrowedSiteSummary
    {
        public string Name { get; set; }
        public string Uri { get; set; }
        public int ID { get; set; }
    }

    public class PELDAVIKScheduleDetail
    {
        public string DetailType { get; set; }
        public DateTime Start { get; set; }
        public DateTime End { get; set; }
        public string Uri { get; set; }
        public int ID { get; set; }
        public float NetHours { get; set; }
    }
}
