/*
 * Result bundle of employee schedule days, plus the week's schedule cost and finance budget as
 * decimals.
 */
using System.Collections.Generic;

namespace CalnoTec.Core.Models.Schedule
{
    public class ExtendedScheduleDataResult
    {
        public List<BaseEmployeeScheduleDay> EmployeeScheduleDays { get; set; }

        public decimal WeeklyScheduleCost { get; set; }

        public decimal WeeklyFinanceBudget { get; set; }
    }
}
