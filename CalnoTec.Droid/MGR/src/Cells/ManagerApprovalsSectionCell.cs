using Android.Content;
using Android.Widget;
using CalnoTec.Droid.Shared.Cells;

namespace CalnoTec.Droid.MGR.Cells
{
    /// <summary>
    ///     Represents a custom section cell which is used on the Manager Approvals screen.
    /// </summary>
    public class ManagerApprovalsSectionCell : SortableSectionCell
    {
        /// <summary>
        ///     Creates a new instance of the <see cref="ManagerApprovalsSectionCell" /> class.
        /// </summary>
        /// <param name="context">An instance of <see cref="Context" />.</param>
        /// <param name="dataContext">A generic object representing the item's data context for the current instance.</param>
        public ManagerApprovalsSectionCell(Context context, object dataContext) : base(context, dataContext)
        {
            // Widens the gap used to place the sort arrow on the approvals screen.
            m_sortArrowOffset = 40;
        }
    }
}
