/*
 * Orders employee shifts by shift end time; descending swaps the operands.
 */
using CalnoTec.Core.Models.Schedule;

namespace CalnoTec.Core.Sortable.Comparers
{
    public class ScheduleEndTimeDataComparer : SortableDataComparer<EmployeeShift>
    {
        public override int Compare(EmployeeShift x, EmployeeShift y)
        {
            if (Ascending) { return x.Shift.End.CompareTo(y.Shift.End); }
            return y.Shift.End.CompareTo(x.Shift.End);
        }
    }
}
