/*
 * Holds one schedule warning with its display text, a reference id and text, and an optional date
 * and shift id, implementing IDynamicHeightData with DisplayString as its Key.
 */
using System;

namespace CalnoTec.Core.Models.Schedule
{
    public class ScheduleWarning : IDynamicHeightData
	{
        public int WarningID { get; set; }

        public int? ShiftID { get; set; }

        public int ReferenceID { get; set; }

        public DateTime? Date { get; set; }

        public string DisplayString { get; set; }

        public string ReferenceDisplayString { get; set; }

        public bool IsPunch { get; set; }

        public string Key
        {
            get { return DisplayString; }
        }

        public ScheduleWarning()
        {
        }

        /// <summary>
        /// Leaves ShiftID null and IsPunch false; Date stays null when omitted.
        /// </summary>
        public ScheduleWarning(int warningId, string displayString, int referenceId, string referenceString, DateTime? date = null)
        {
            WarningID = warningId;
            ReferenceID = referenceId;
            Date = date;
            DisplayString = displayString;
            ReferenceDisplayString = referenceString;
        }
    }
}
