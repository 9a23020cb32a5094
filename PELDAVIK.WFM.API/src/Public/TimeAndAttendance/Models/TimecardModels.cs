/*
 * Defines the JSON shape of a site's timecard reply and converts its entries into the common
 * PELDAVIKSiteTimecard model. SiteTimeCardsModel is the envelope that GetSiteTimecardsResponse
 * carries. Its Data array of TimeCardModel is what ToCommonModel consumes, producing one output
 * per input in the same order.
 */
using System;
using System.Linq;
using Newtonsoft.Json;

namespace PELDAVIK.WFM.API.Public.TimeAndAttendance.Models
{
    public static class TimeCardModelExtensions
    {
        /// <summary>
        /// Returns null for a null array and an empty array for an empty one. Every field is copied
        /// across with no defaults applied, so nullable ids and times stay null. A null element in
        /// the array would throw when its EmployeeID is read.
        /// </summary>
        public static PELDAVIKSiteTimecard[] ToCommonModel(this TimeCardModel[] publicModel)
        {
            if (publicModel == null)
                return null;
            return publicModel.Select(x => new PELDAVIKSiteTimecard
            {
                EmployeeID = x.EmployeeID,
                JobIDs = x.JobIDs,
                PunchedShiftID = x.PunchedShiftID,
                PunchedStart = x.PunchedStart,
                PunchedEnd = x.PunchedEnd,
                NetWorkedHours = x.NetWorkedHours,
                LastPunchCode = x.LastPunchCode,
                ScheduledShiftID = x.ScheduledShiftID,
                ScheduledStart = x.ScheduledStart,
                ScheduledEnd = x.ScheduledEnd,
                NetScheduledHours = x.NetScheduledHours,
                PunchExceptions = x.PunchExceptions,
                IsCallOffShift = x.IsCallOffShift,
                IsWorkedTimeCallOff = x.IsWorkedTimeCallOff,
                PayAdjustmentID = x.PayAdjustmentID,
                CallOffScheduleShiftID = x.CallOffScheduleShiftID,
                CallOffNetHours = x.CallOffNetHours,
                PayAttributeID = x.PayAttributeID,
                LastPunchTime = x.LastPunchTime,
                CallOffStart = x.CallOffStart,
                CallOffEnd = x.CallOffEnd,
                EmployeeFullName = x.EmployeeFullName,
                SiteId = x.SiteId,
                PunchedJobIds = x.PunchedJobIds,
                IsBackPayShift = x.IsBackPayShift,
                IsEmployeeBorrowed = x.IsEmployeeBorrowed,
            }).ToArray();
        }
    }

    public class SiteTimeCardsModel
    {
        /// <summary>
        /// The reply names this array "entities"; if the key is absent it stays null, and
        /// ToCommonModel passes that on as null.
        /// </summary>
        [JsonProperty("entities")]
        public TimeCardModel[] Data { get; set; }

        [JsonProperty("businessDate")]
        public DateTime BusinessDate { get; set; }

        [JsonProperty("startOfPayPeriod")]
        public DateTime StartOfPayPeriod { get; set; }

        [JsonProperty("siteId")]
        public string SiteId { get; set; }
    }

    /// <summary>
    /// Each row pairs an employee's punched and scheduled shift. Both sides have nullable ids and
    /// times, so either one can be missing while the other is present.
    /// </summary>
    public class TimeCardModel
    {
        [JsonProperty("employeeId")]
        public int EmployeeID { get; set; }

        [JsonProperty("jobIds")]
        public int[] JobIDs { get; set; }

        [JsonProperty("punchedShiftId")]
        public int? PunchedShiftID { get; set; }

        [JsonProperty("punchedStart")]
        public DateTime? PunchedStart { get; set; }

        [JsonProperty("punchedEnd")]
        public DateTime? PunchedEnd { get; set; }

        [JsonProperty("netWorkedHours")]
        public float NetWorkedHours { get; set; }

        [JsonProperty("lastPunchCode")]
        public string LastPunchCode { get; set; }

        [JsonProperty("scheduledShiftId")]
        public int? ScheduledShiftID { get; set; }

        [JsonProperty("scheduledStart")]
        public DateTime? ScheduledStart { get; set; }

        [JsonProperty("scheduledEnd")]
        public DateTime? ScheduledEnd { get; set; }

        [JsonProperty("netScheduledHours")]
        public float NetScheduledHours { get; set; }

        [JsonProperty("punchExceptions")]
        public string[] PunchExceptions { get; set; }

        [JsonProperty("isCallOffShift")]
        public bool IsCallOffShift { get; set; }

        [JsonProperty("isWorkedTimeCallOff")]
        public bool IsWorkedTimeCallOff { get; set; }

        [JsonProperty("payAdjustmentId")]
        public int? PayAdjustmentID { get; set; }

        /// <summary>
        /// Unlike the other ids, this one is a string.
        /// </summary>
        [JsonProperty("callOffScheduledShiftId")]
        public string CallOffScheduleShiftID { get; set; }

        [JsonProperty("callOffNetHours")]
        public float CallOffNetHours { get; set; }

        /// <summary>
        /// Declared as object, so Newtonsoft keeps whatever JSON value arrives, whether a number, a
        /// string or a JToken, without converting it to a fixed type, and ToCommonModel passes it
        /// on unchanged.
        /// </summary>
        [JsonProperty("payAttributeId")]
        public object PayAttributeID { get; set; }

        [JsonProperty("employeeFullName")]
        public string EmployeeFullName { get; set; }

        [JsonProperty("siteId")]
        public string SiteId { get; set; }

        [JsonProperty("punchedJobIds")]
        public int[] PunchedJobIds { get; set; }

        [JsonProperty("isBackPayShift")]
        public bool IsBackPayShift { get; set; }

        [JsonProperty("lastPunchTime")]
        public DateTime? LastPunchTime { get; set; }

        [JsonProperty("callOffStart")]
        public DateTime? CallOffStart { get; set; }

        [JsonProperty("callOffEnd")]
        public DateTime? CallOffEnd { get; set; }

        [JsonProperty("isEmployeeBorrowed")]
        public bool IsEmployeeBorrowed { get; set; }
    }
}
