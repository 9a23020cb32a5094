/*
 * Describes one disputed punch edit: the scheduled and punched shift, the employee, the original
 * and new punch times, the job, a reason and the worked site. The one-letter constants give codes
 * for the start and end of a shift, break and meal.
 */
using System;
using PELDAVIK.WFM.API.Enums;

namespace PELDAVIK.WFM.API.TnA.Models
{
    public class PELDAVIKDisputedEdit
    {
        public const string STARTSHIFT_CODE = "s";
        public const string ENDSHIFT_CODE = "t";
        public const string STARTBREAK_CODE = "b";
        public const string ENDBREAK_CODE = "k";
        public const string STARTMEAL_CODE = "m";
        public const string ENDMEAL_CODE = "l";

        public int? ScheduledShiftID { get; set; }
        public DateTime? OriginalPunchTime { get; set; }
        /// <summary>
        /// Both times are nullable, so an edit may lack either the original or the new punch.
        /// </summary>
        public DateTime? NewPunch { get; set; }
        public string ChangeType { get; set; }
        public int? PunchedShiftID { get; set; }
        public int? EmployeeID { get; set; }
        public string Job { get; set; }
        public string Reason { get; set; }
        public string WorkedSiteName { get; set; }
    }
}
