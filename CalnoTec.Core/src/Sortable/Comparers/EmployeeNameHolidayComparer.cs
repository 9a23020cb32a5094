/*
 * Orders holiday rows by the requester's name, case-insensitively in the current culture, with
 * descending swapping the operands.
 */
using System;
using CalnoTec.Core.Models.Holiday;

namespace CalnoTec.Core.Sortable.Comparers
{
    public class EmployeeNameHolidayComparer : SortableDataComparer<HolidayData>
    {
        public override int Compare(HolidayData x, HolidayData y)
        {
            if (Ascending) { return String.Compare(x.Request.EmployeeName, y.Request.EmployeeName, StringComparison.CurrentCultureIgnoreCase); }
            return String.Compare(y.Request.EmployeeName, x.Request.EmployeeName, StringComparison.CurrentCultureIgnoreCase);
        }
    }
}
