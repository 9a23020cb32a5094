using System;
using System.Collections.Generic;
using System.Linq;
using CalnoTec.Core.ESS.ClockManager.DTO;

namespace CalnoTec.Core.ESS.ClockManager.Utilities
{
    public static class UserUtilities
    {
        /// <summary>
        /// The shift whose start (clock in) or end (clock out) lies nearest the punch time; null when there is none.
        /// </summary>
        public static Shift identifyMostRelevantShift(List<Shift> shifts, DateTime punchTime, bool checkAgainstShiftStart)
        {
            return shifts?.Where(x => (checkAgainstShiftStart ? x.ShiftStart : x.ShiftEnd) != null)
                .OrderBy(x => Math.Abs(((checkAgainstShiftStart ? x.ShiftStart : x.ShiftEnd).Value - punchTime).Ticks))
                .FirstOrDefault();
        }
    }
}
