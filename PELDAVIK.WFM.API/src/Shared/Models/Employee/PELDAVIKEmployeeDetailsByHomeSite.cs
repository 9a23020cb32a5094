/*
 * Plain data for one employee's record at a home site. The nullable dates and PayRate may be
 * absent, so readers must check HasValue before use, and the bool flags read false when unset.
 */
using System;

namespace PELDAVIK.WFM.API.Shared.Models.Employee
{
    public class PELDAVIKEmployeeDetailsByHomeSite
    {
        public int ID { get; set; }
        public DateTime? HireDate { get; set; }
        public DateTime? SeniorityDate { get; set; }
        public bool IsActive { get; set; }
        public decimal? PayRate { get; set; }
        public DateTime? LastActivePayPeriodStart { get; set; }
        public DateTime? LastActivePayPeriodEnd { get; set; }
        public DateTime? LastPunchedShiftDate { get; set; }
        public bool IsSalaried { get; set; }
        public bool IsMinor { get; set; }
        public string MinorRuleCode { get; set; }
        public string Uri { get; set; }
    }
}
