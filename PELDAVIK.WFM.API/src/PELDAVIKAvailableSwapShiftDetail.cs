/*
 * A shift offered for swapping, as listed in GetAvailableShiftsResponse.
 */
using System;
using Newtonsoft.Json;

namespace PELDAVIK.WFM.API
{
    public class PELDAVIKAvailableSwapShiftDetail
    {
        public DateTime Date { get; set; }
        public DateTime ShiftStart { get; set; }
        public int ShiftID { get; set; }
        public DateTime ShiftEnd { get; set; }
        /// <summary>
        /// Left out of JSON because it is computed from ShiftStart and ShiftEnd. Only the time of
        /// day is used and hours run 00 to 23, so a shift from 09:30 to 17:00 reads "09:30 -
        /// 17:00".
        /// </summary>
        [JsonIgnore]
        public string TimeText
        {
            get
            {
                return String.Format("{0:hh\\:mm} - {1:hh\\:mm}", this.ShiftStart.TimeOfDay, this.ShiftEnd.TimeOfDay);
            }
        }
        public double NetHoursDelta { get; set; }
        public string EmployeeName { get; set; }
        public string JobNames { get; set; }
    }
}
