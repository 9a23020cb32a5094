/*
 * Orders employee shifts by primary job name with an ordinal comparison. Unscheduled rows always
 * come after scheduled ones, and among themselves they are sorted by last name whatever the
 * direction.
 */
using System;
using CalnoTec.Core.Models.Schedule;

namespace CalnoTec.Core.Sortable.Comparers
{
    public class ScheduleJobNameDataComparer : SortableDataComparer<EmployeeShift>
    {
    public override int Compare(EmployeeShift x, EmployeeShift y)
    {
        if (x.IsUnscheduled && !y.IsUnscheduled) { return 1; }
        if (!x.IsUnscheduled && y.IsUnscheduled) { return -1; }
        if (x.IsUnscheduled && y.IsUnscheduled) { return String.Compare(x.Employee.LastName, y.Employee.LastName); }

        //initialize the primary job if it's null
        if(x.Shift.PrimaryJob == null)
            x.Shift.PrimaryJob = String.Empty;

        // A null job on either shift is written back onto the shift as an empty string. Comparing
        // therefore changes the data, and empty jobs sort first when ascending.
        if (y.Shift.PrimaryJob == null)
            y.Shift.PrimaryJob = String.Empty;

            if (Ascending) { return String.Compare(x.Shift.PrimaryJob, y.Shift.PrimaryJob, StringComparison.Ordinal); }
            return String.Compare(y.Shift.PrimaryJob, x.Shift.PrimaryJob, StringComparison.Ordinal);
        }
    }
}
