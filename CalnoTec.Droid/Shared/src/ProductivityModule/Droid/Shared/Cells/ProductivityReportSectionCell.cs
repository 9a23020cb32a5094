/*
 * A section header for the productivity report that only passes its constructor arguments to
 * SortableSectionCell.
 */
using Android.Content;
using CalnoTec.Droid.Shared.Cells;

namespace ProductivityModule.Droid.Shared.Cells
{
    public class ProductivityReportSectionCell : SortableSectionCell
    {

        public ProductivityReportSectionCell(Context context, object dataContext) : base(context, dataContext) { }
    }
}
