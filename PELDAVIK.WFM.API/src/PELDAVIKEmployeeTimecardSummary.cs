/*
 * Per-employee timecard totals; every figure except EmployeeID and LastPunchCode is nullable, so
 * it can hold null rather than defaulting to 0.
 */
using System;

namespace PELDAVIK.WFM.API
{
    public class PELDAVIKEmployeeTimecardSummary
    {
        public Nullable<double> ProjectedHours { get; set; }
        public Nullable<double> TotalHours { get; set; }
        public int EmployeeID { get; set; }
        public Nullable<double> ScheduledHours { get; set; }
        /// <summary>
        /// A nullable integer count, unlike the double-valued hour and amount fields.
        /// </summary>
        public Nullable<int> ExceptionCount { get; set; }
        public string LastPunchCode { get; set; }
        public Nullable<double> PaidAmount { get; set; }
        public Nullable<double> OtherHours { get; set; }
        public Nullable<double> NetHours { get; set; }
        public Nullable<double> AdjustmentHours { get; set; }

    }
}
