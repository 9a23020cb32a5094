/*
 * Orders employee shifts by start, keeping unscheduled rows last in either direction. In ascending
 * order, working shifts come before time off, and within the same kind all-day shifts come before
 * timed ones. The remaining shifts are ordered by start time, using the punch start when no start
 * is set, with names breaking ties on equal start.
 */
using System;
using CalnoTec.Core.Models.Schedule;

namespace CalnoTec.Core.Sortable.Comparers
{
    public class ScheduleStartTimeDataComparer : SortableDataComparer<EmployeeShift>
    {

        public override int Compare(EmployeeShift x, EmployeeShift y)
        {
            if (x.IsUnscheduled && !y.IsUnscheduled) { return 1; }
            if (!x.IsUnscheduled && y.IsUnscheduled) { return -1; }
            if (x.IsUnscheduled && y.IsUnscheduled) { return String.Compare(x.Employee.LastName, y.Employee.LastName); }

            // Descending passes the operands to Sort swapped, which reverses every rule in it,
            // including the time-off and all-day grouping.
            if (Ascending) { return Sort(x, y); }
            return Sort(y, x);
        }

        private int Sort(EmployeeShift x, EmployeeShift y)
        {
            if((x.Shift.IsTimeOff && !y.Shift.IsTimeOff) || (x.Shift.IsTimeOff == y.Shift.IsTimeOff && !x.Shift.IsAllDay && y.Shift.IsAllDay))
            {
                return 1;
            }
            else if((!x.Shift.IsTimeOff && y.Shift.IsTimeOff) || (x.Shift.IsTimeOff == y.Shift.IsTimeOff && x.Shift.IsAllDay && !y.Shift.IsAllDay))
            {
                return -1;
            }


            var dtx = x.Shift.Start;
            var dty = y.Shift.Start;

            // A shift with no start (DateTime.MinValue) is placed by its punch start instead.
            if (dtx == DateTime.MinValue)
            {
                dtx = x.Shift.PunchStart;
            }

            if (dty == DateTime.MinValue)
            {
                dty = y.Shift.PunchStart;
            }


            // This tie test uses the stored Start values, not the punch fallback, so two shifts
            // that both lack a start are compared by name here.
            if (x.Shift.Start == y.Shift.Start)
            {
                // Emitting Name check from the EmployeeName sort for performance
                // This ordering is sufficient since the SortableSections create new lists of data
                if (string.Compare(x.Employee.LastName, y.Employee.LastName) == 0) 
                {
                    // Last Names are the same, so compare first names
                    if (Ascending) { return string.Compare(x.Employee.FirstName, y.Employee.FirstName); }
                    return string.Compare(y.Employee.FirstName, x.Employee.FirstName);
                }

                // Last names differ, so compare them
                if (Ascending) { return string.Compare(x.Employee.LastName, y.Employee.LastName); }
                return string.Compare(y.Employee.LastName, x.Employee.LastName);
            }

            // For example, starts of 08:00 and 09:30 give -1, so the 08:00 shift comes first.
            return dtx.CompareTo(dty);
        }
    }
}
