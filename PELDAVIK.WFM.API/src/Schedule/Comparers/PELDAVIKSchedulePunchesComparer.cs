/*
 * Defines value equality for schedule punches, for use wherever an IEqualityComparer is accepted.
 * Equals compares twelve members. GetHashCode combines the same twelve under the same null rules,
 * so punches that Equals accepts always hash alike.
 */
using System.Collections.Generic;

namespace PELDAVIK.WFM.API.Schedule.Comparers
{
    public class PELDAVIKSchedulePunchesComparer : IEqualityComparer<PELDAVIKSchedulePunch>
    {
        /// <summary>
        /// Both punches must be non-null, because the first member access would throw otherwise.
        /// Nullable members compare through GetValueOrDefault, so an absent value equals the type's
        /// default; e.g. ShiftID null and ShiftID 0 count as the same.
        /// </summary>
        public bool Equals(PELDAVIKSchedulePunch x, PELDAVIKSchedulePunch y)
        {
            if (x.End.GetValueOrDefault() != y.End.GetValueOrDefault())
                return false;
            if (x.Start.GetValueOrDefault() != y.Start.GetValueOrDefault())
                return false;
            if (x.EndPunchID.GetValueOrDefault() != y.EndPunchID.GetValueOrDefault())
                return false;
            if (x.ShiftStart.GetValueOrDefault() != y.ShiftStart.GetValueOrDefault())
                return false;
            if (x.ShiftID.GetValueOrDefault() != y.ShiftID.GetValueOrDefault())
                return false;
            if (x.SchedShiftID.GetValueOrDefault() != y.SchedShiftID.GetValueOrDefault())
                return false;
            // These two checks make null and empty text equal: x "" with y null passes both, while
            // x null with y "A" fails the second. The PunchCode checks below follow the same rule.
            if (!string.IsNullOrEmpty(x.JobName) && x.JobName != y.JobName)
                return false;
            if (!string.IsNullOrEmpty(y.JobName) && y.JobName != x.JobName)
                return false;
            if (x.StartPunchID.GetValueOrDefault() != y.StartPunchID.GetValueOrDefault())
                return false;
            if (x.EmployeeID.GetValueOrDefault() != y.EmployeeID.GetValueOrDefault())
                return false;
            if (!string.IsNullOrEmpty(x.PunchCode) && x.PunchCode != y.PunchCode)
                return false;
            if (!string.IsNullOrEmpty(y.PunchCode) && y.PunchCode != x.PunchCode)
                return false;
            if (x.ScheduledStartTime.GetValueOrDefault() != y.ScheduledStartTime.GetValueOrDefault())
                return false;
            if (x.ScheduledEndTime.GetValueOrDefault() != y.ScheduledEndTime.GetValueOrDefault())
                return false;
            return true;
        }

        public int GetHashCode(PELDAVIKSchedulePunch obj)
        {
            // Null or empty strings hash to 0, and absent nullables hash as their defaults,
            // matching Equals. The hashes are summed, so member order has no effect, and the sum
            // wraps around in C#'s default unchecked arithmetic.
            return obj.End.GetValueOrDefault().GetHashCode()
                + obj.Start.GetValueOrDefault().GetHashCode()
                + obj.EndPunchID.GetValueOrDefault().GetHashCode()
                + obj.ShiftStart.GetValueOrDefault().GetHashCode()
                + obj.ShiftID.GetValueOrDefault().GetHashCode()
                + obj.SchedShiftID.GetValueOrDefault().GetHashCode()
                + (string.IsNullOrEmpty(obj.JobName) ? 0 : obj.JobName.GetHashCode())
                + obj.StartPunchID.GetValueOrDefault().GetHashCode()
                + obj.EmployeeID.GetValueOrDefault().GetHashCode()
                + (string.IsNullOrEmpty(obj.PunchCode) ? 0 : obj.PunchCode.GetHashCode())
                + obj.ScheduledStartTime.GetValueOrDefault().GetHashCode()
                + obj.ScheduledEndTime.GetValueOrDefault().GetHashCode();
        }
    }
}
