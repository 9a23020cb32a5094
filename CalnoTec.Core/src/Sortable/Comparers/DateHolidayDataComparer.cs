/*
 * Orders holiday rows by request start date, or by end date when SortByEnd is set, with Ascending
 * choosing the direction.
 */
using CalnoTec.Core.Models.Holiday;

namespace CalnoTec.Core.Sortable.Comparers
{
    public class DateHolidayDataComparer : SortableDataComparer<HolidayData>
    {
        public bool SortByEnd { get; set; }

        public override int Compare(HolidayData x, HolidayData y)
        {
            // Descending is done by swapping the operands, not by negating the result.
            if (SortByEnd)
            {
                if (Ascending) { return x.Request.EndDate.CompareTo(y.Request.EndDate); }
                return y.Request.EndDate.CompareTo(x.Request.EndDate);
            }
            else
            {
                if (Ascending) { return x.Request.StartDate.CompareTo(y.Request.StartDate); }
                return y.Request.StartDate.CompareTo(x.Request.StartDate);
            }
        }
    }
}
