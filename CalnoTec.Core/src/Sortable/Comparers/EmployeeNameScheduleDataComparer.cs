/*
 * Orders employee shifts by last name, then by first name. Borrowed employees form a block apart
 * from the others. For two rows of the same employee, a time-off row is put before an unscheduled
 * row.
 */
using System;
using CalnoTec.Core.Models.Schedule;

namespace CalnoTec.Core.Sortable.Comparers
{
    public class EmployeeNameScheduleDataComparer : SortableDataComparer<EmployeeShift>
    {
        const int MoveUp = 1;
        const int MoveDown = -1;

        public override int Compare(EmployeeShift x, EmployeeShift y)
        {
            // Ascending places borrowed employees after the others, and descending places them
            // first.
            if (x.Employee.IsBorrowed && !y.Employee.IsBorrowed)
            {
                if (!Ascending) { return -1; }
                return 1;
            }
            if (!x.Employee.IsBorrowed && y.Employee.IsBorrowed)
            {
                if (!Ascending) { return 1; }
                return -1;
            }


            int value = -1;

            if (Ascending) { value = String.Compare(x.Employee.LastName, y.Employee.LastName, StringComparison.CurrentCultureIgnoreCase); }
            else { value = String.Compare(y.Employee.LastName, x.Employee.LastName, StringComparison.CurrentCultureIgnoreCase); }

            // Rows of the same employee that match neither time-off case return 0, which leaves
            // their relative order to the sort.
            if (value == 0)
            {
                //Matching Last Name Prefer UnScheduled
                if (x.Employee.EmployeeID == y.Employee.EmployeeID)
                {
                    // These results ignore Ascending, so the time-off row stays ahead of the
                    // unscheduled one in both directions.
                    if (x.Shift.IsTimeOff && y.IsUnscheduled)
                    {
                        return MoveDown;
                    }
                    else if (y.Shift.IsTimeOff && x.IsUnscheduled)
                    {
                        return MoveUp;
                    }
                }
                else
                {

                    // Different employees who share a last name fall back to first name, in the
                    // same direction.
                    if (Ascending) { value = String.Compare(x.Employee.FirstName, y.Employee.FirstName, StringComparison.CurrentCultureIgnoreCase); }
                    else { value = String.Compare(y.Employee.FirstName, x.Employee.FirstName, StringComparison.CurrentCultureIgnoreCase); }

                }
            }

            return value;
        }
    }
}
