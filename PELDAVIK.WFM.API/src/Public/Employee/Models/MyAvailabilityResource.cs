/*
 * Describes the JSON shape of an employee's availability: an optional start and end, a week count,
 * and per-day entries keyed by weekday and week number.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace PELDAVIK.WFM.API.Public.Employee.Models
{

    public class MyAvailabilityResource
    {
        [JsonProperty("availabilityId")]
        public string AvailabilityId { get; set; }

        [JsonProperty("start")]
        public DateTime? Start { get; set; }
        [JsonProperty("end")]
        public DateTime? End { get; set; }

        [JsonProperty("numberOfWeeks")]
        public int NumberOfWeeks { get; set; }

        [JsonProperty("availabilityDays")]
        public IEnumerable<AvailabilityByDayResource> AvailabilityDays { get; set; }
    }

    public class AvailabilityByDayResource
    {
        [JsonProperty("availabilityDayId")]
        public string AvailabilityDayId { get; set; }
        /// <summary>
        /// These times are nullable, unlike the offsets on request ranges, so a day entry can be
        /// written with JSON null start and end times.
        /// </summary>
        [JsonProperty("startTime")]
        public TimeSpan? StartTime { get; set; }
        [JsonProperty("endTime")]
        public TimeSpan? EndTime { get; set; }
        [JsonProperty("dayOfWeek")]
        public DayOfWeek DayOfWeek { get; set; }
        [JsonProperty("availabilityTypeCode")]
        public AvailabilityType AvailabilityTypeCode { get; set; }
        [JsonProperty("weekNumber")]
        public int WeekNumber { get; set; }
    }
    /// <summary>
    /// StringEnumConverter writes these as "General" or "Preferred". A missing value deserializes
    /// to General, the 0 member.
    /// </summary>
    [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public enum AvailabilityType
    {
        General,
        Preferred
    }
}
