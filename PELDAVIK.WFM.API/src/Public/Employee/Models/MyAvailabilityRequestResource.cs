/*
 * Defines the JSON contract for an availability change request: a header with status, dates, audit
 * fields and cycle settings, plus a list of ranges that each place a time window on one weekday of
 * a numbered week. Every property has an explicit camelCase JSON key, so renaming a C# property
 * leaves the wire format unchanged.
 */
using System;
using System.Collections.Generic;

using Newtonsoft.Json;


namespace PELDAVIK.WFM.API.Public.Employee.Models
{

    public class MyAvailabilityRequestResource
    {
        [JsonProperty("myAvailabilityRequestId")]
        public string MyAvailabilityRequestId { get; set; }

        [JsonProperty("startDate")]
        public DateTime? StartDate { get; set; }

        [JsonProperty("endDate")]
        public DateTime? EndDate { get; set; }

        [JsonProperty("requestedTimestamp")]
        public DateTime? RequestedTimestamp { get; set; }

        [JsonProperty("lastStatusUpdatedUserId")]
        public string LastStatusUpdatedUserId { get; set; }

        [JsonProperty("lastStatusUpdatedUserName")]
        public string LastStatusUpdatedUserName { get; set; }

        [JsonProperty("lastStatusUpdatedTimestamp")]
        public DateTime? LastStatusUpdatedTimestamp { get; set; }

        [JsonProperty("comment")]
        public string Comment { get; set; }

        /// <summary>
        /// This is a non-nullable enum, so a JSON document without a status deserializes to
        /// Requested, the first member, with value 0.
        /// </summary>
        [JsonProperty("status")]
        public MyAvailabilityRequestStatusCode Status { get; set; }

        [JsonProperty("cycleBaseDate")]
        public DateTime? CycleBaseDate { get; set; }

        [JsonProperty("numberOfWeeks")]
        public int NumberOfWeeks { get; set; }

        /// <summary>
        /// The C# name is singular but the JSON key is plural, and clients see only the key.
        /// </summary>
        [JsonProperty("availabilityRequestRanges")]
        public IEnumerable<MyAvailabilityRequestRangeResource> AvailabilityRequestRange { get; set; }
    }

    public class MyAvailabilityRequestRangeResource
    {
        /// <summary>
        /// The JSON key is spelled differently from the property name, so clients must send and
        /// read this exact key.
        /// </summary>
        [JsonProperty("svailabilityRequestRangeId")]
        public string AvailabilityRequestRangeId { get; set; }

        [JsonProperty("dayOfWeek")]
        public DayOfWeek DayOfWeek { get; set; }

        /// <summary>
        /// Json.NET writes TimeSpan values as strings such as "09:30:00" and reads them back in
        /// that form.
        /// </summary>
        [JsonProperty("startTimeOffset")]
        public TimeSpan StartTimeOffset { get; set; }

        [JsonProperty("endTimeOffset")]
        public TimeSpan EndTimeOffset { get; set; }

        [JsonProperty("availabilityTypeCode")]
        public AvailabilityType AvailabilityTypeCode { get; set; }

        [JsonProperty("isAllDay")]
        public bool IsAllDay { get; set; }

        [JsonProperty("weekNumber")]
        public int WeekNumber { get; set; }
    }

    /// <summary>
    /// StringEnumConverter makes status values travel as names, for example "RequestedPreferred"
    /// instead of 1. Reordering members therefore leaves the JSON unchanged, but renaming one
    /// changes it.
    /// </summary>
    [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public enum MyAvailabilityRequestStatusCode
    {
        Requested,
        RequestedPreferred,
        Approved,
        Denied,
        Cancelled,
        Expired
    }
}
