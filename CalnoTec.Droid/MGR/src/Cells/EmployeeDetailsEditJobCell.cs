/*
 * Adds a rank column to an employee job list row. When the column being built is the view model's
 * rank column, a vertical layout holding a tick icon replaces the base column view. OnShow shows
 * the whole rank column only when the configuration service's BrivoNorCustomServicesEnabled flag
 * is on. It shows the icon only when the bound EmployeeJobRole has a non-zero rank. The layout and
 * icon fields stay null until the rank column is built, so OnShow checks each one first.
 */
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using Consortium.Client.Droid;
using TinyIoC;
using CalnoTec.Core.MGR.Models;
using CalnoTec.Core.MGR.ViewModels;
using CalnoTec.Core.Services;
using CalnoTec.Droid.Shared.Cells;

namespace CalnoTec.Droid.MGR.Cells
{
    public class EmployeeDetailsEditJobCell : SortableSectionDataCell
    {
        /// <summary>
        /// Resolved once per cell from the TinyIoC container in the constructor and read again on
        /// every OnShow.
        /// </summary>
        private readonly IESSConfigurationService m_essConfig;

        private LinearLayout m_rankCell;
        private ImageView m_rankIcon;

        public EmployeeDetailsEditJobCell(Context context, object dataContext) : base(context, dataContext)
        {
            m_essConfig = TinyIoCContainer.Current.Resolve<IESSConfigurationService>();
        }

        protected override View ConstructViewForColumn(int columnIdx)
        {
            if (columnIdx == ManagerEmployeeDetailsJobListViewModel.RANK_COLUMN)
                return BuildRankCell();

            return base.ConstructViewForColumn(columnIdx);
        }

        private View BuildRankCell()
        {
            // Four dp converted to pixels, used as equal padding on all four sides of the icon.
            var margin = UIUtility.ConvertDpToPixels(this, 4);

            m_rankCell = new LinearLayout(Context);
            m_rankCell.Orientation = Orientation.Vertical;
            m_rankCell.LayoutParameters = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);

            m_rankIcon = new ImageView(Context);
            m_rankIcon.LayoutParameters = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
            m_rankIcon.SetImageResource(Resource.Drawable.TickSubmitButton);
            m_rankIcon.SetScaleType(ImageView.ScaleType.CenterInside);
            m_rankIcon.SetPadding(margin, margin, margin, margin);

            m_rankCell.AddView(m_rankIcon);

            return m_rankCell;
        }

        public override void OnShow()
        {
            base.OnShow();
            var employeeJobRole = BindContext as EmployeeJobRole;

            if (m_rankCell != null)
                m_rankCell.Visibility = m_essConfig.BrivoNorCustomServicesEnabled ? ViewStates.Visible : ViewStates.Gone;

            if (m_rankIcon != null)
                m_rankIcon.Visibility = (employeeJobRole != null && employeeJobRole.Rank.GetValueOrDefault() != default(int)) ? ViewStates.Visible : ViewStates.Gone;
        }
    }
}
