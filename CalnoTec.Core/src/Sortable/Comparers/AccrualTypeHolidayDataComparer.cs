/*
 * Orders holiday rows by accrual type name, case-insensitively in the current culture. Rows
 * without an accrual are kept together in one block.
 */
using System;
using CalnoTec.Core.Models.Holiday;

namespace CalnoTec.Core.Sortable.Comparers
{
    public class AccrualTypeHolidayDataComparer : SortableDataComparer<HolidayData>
    {
        public override int Compare(HolidayData x, HolidayData y)
        {
            // Compare when both have an accrual
            if (x.Accrual != null && y.Accrual != null)
            {
                if (Ascending) { return string.Compare(x.Accrual.TypeName, y.Accrual.TypeName, StringComparison.CurrentCultureIgnoreCase); }
                return string.Compare(y.Accrual.TypeName, x.Accrual.TypeName, StringComparison.CurrentCultureIgnoreCase);
            }
            else if (x.Accrual != null)
            {
                if (!Ascending) { return -1; }
                return 1;
            }
            else if (y.Accrual != null)
            {
                if (!Ascending) { return 1; }
                return -1;
            }
            return 0;

        }
    }
}
