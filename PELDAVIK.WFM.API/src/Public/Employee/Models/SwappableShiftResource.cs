/*
 * Models one shift offered for swapping, read from JSON with camelCase names, and parses its
 * string ShiftId into an int.
 */
using Newtonsoft.Json;
using System;

namespace PELDAVIK.WFM.API.Public.Employee.Models
{
    public class SwappableShiftResource
    {
        [JsonProperty("employeeName")]
        public string EmployeeName { get; set; }

        [JsonProperty("netHoursDelta")]
        public double NetHoursDelta { get; set; }

        [JsonProperty("shiftId")]
        public string ShiftId { get; set; }

        [JsonProperty("shiftStart")]
        public DateTime ShiftStart { get; set; }

        [JsonProperty("shiftEnd")]
        public DateTime ShiftEnd { get; set; }

        [JsonProperty("jobNames")]
        public string JobNames { get; set; }

        [JsonProperty("jobColor")]
        public string JobColor { get; set; }

        [JsonProperty("fixedShift")]
        public bool FixedShift { get; set; }

        /// <summary>
        /// Yields 0 when ShiftId is null, empty or not a whole number; "A7" gives 0, while "17"
        /// gives 17.
        /// </summary>
        public int TryParseShiftId()
        {
            int.TryParse(ShiftId, out var result);

            return result;
        }
    }
}
