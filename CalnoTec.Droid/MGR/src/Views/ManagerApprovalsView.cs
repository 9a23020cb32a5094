/*
 * Manager approvals list screen: a searchable, sectioned table with a filter button in the nav bar
 * and pull-to-refresh, all wired to ManagerApprovalsViewModel through bindings in OnViewCreated.
 * The view model drives the filter icon state, the history flag and the filter button's
 * visibility. The filter click and the refresh gesture call its commands. The search cell is found
 * lazily among the table's children and cached until the view is destroyed, and switching the
 * history flag clears its text.
 */
using System;
using Android.Support.V4.Widget;
using Android.Views;
using Consortium.Client.Core;
using Consortium.Client.Droid;
using Consortium.Controls.Droid;
using CalnoTec.Core.MGR.ViewModels;
using CalnoTec.Droid.MGR.Cells;
using CalnoTec.Droid.MGR.Cells.Schedule;
using CalnoTec.Droid.MGR.Controls;
using Android.OS;
using CalnoTec.Droid.Shared.Cells;
using CalnoTec.Droid.Shared.Controls;

namespace CalnoTec.Droid.MGR.Views
{
    public class ManagerApprovalsView : ConsortiumFragment
    {
        /// <summary>
        /// Position passed to InsertRightBarButton when the filter button is added to the nav bar.
        /// </summary>
        private const int RightmostButtonIndex = 1;

        CollectionControl m_requestTable;
        private ScheduleSearchViewCell _searchViewCell;
        RefreshContainer _swipeRefreshLayout;

        public BarButton FilterButton { get; set; }

        private bool m_activeFilters;
        /// <summary>
        /// Bound from the view model; the setter swaps the filter icon, so FilterButton must exist
        /// before the binding set is applied or the setter would throw.
        /// </summary>
        public bool ActiveFilters
        {
            get { return m_activeFilters; }
            set
            {
                m_activeFilters = value;
                FilterButton.SetBackgroundResource(value ? Resource.Drawable.IconFilterActive : Resource.Drawable.IconFilterInactive);
            }
        }

        private bool _displayHistoryTab;

        /// <summary>
        /// Bound to DisplayHistoricApprovals; each change resets the search text so a query typed
        /// on one tab does not carry over, and the reset is skipped while no search cell is
        /// present.
        /// </summary>
        public bool DisplayHistoryTab
        {
            get {  return _displayHistoryTab;}
            set 
            {
                _displayHistoryTab = value;
                if(SearchViewCell != null)
                    SearchViewCell.SearchText = String.Empty;
            }
        }

        public ManagerApprovalsView() : base(Resource.Layout.ManagerApprovalsView)
        {
        }

        public override Type AttachTarget
        {
            get { return typeof(ConsortiumDrawerView); }
        }

        /// <summary>
        /// A null result is not cached, so each access rescans the table until a search cell is
        /// found.
        /// </summary>
        public ScheduleSearchViewCell SearchViewCell
        {
            get
            {
                if (_searchViewCell == null)
                    _searchViewCell = GetSearchView();
                return _searchViewCell;
            }
        }

        public override void OnDestroyView()
        {
            base.OnDestroyView();

            // Drops the cached cell so a recreated view looks up its new search cell instead of
            // keeping the one from the destroyed view.
            _searchViewCell = null;
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);

            m_requestTable = view.FindViewById<SearchCollectionControl>(Resource.Id.requestTable);

            m_requestTable.RegisterSearchViewWithResourceID<ScheduleSearchViewCell>(Resource.Layout.CellSearchViewLayout);
            m_requestTable.SearchViewHeight = (int)Resources.GetDimension(Resource.Dimension.schedule_search_view_cell_height);


            m_requestTable.RegisterSection<ManagerApprovalsSectionCell>();
            m_requestTable.RegisterView<SortableSectionDataCell>();

            FilterButton = new BarButton(view.Context);

            FilterButton.SetBackgroundResource(Resource.Drawable.IconFilterInactive);

            _swipeRefreshLayout = view.FindViewById<RefreshContainer>(Resource.Id.swipeRefreshLayout);

            NavBar.InsertRightBarButton(RightmostButtonIndex, FilterButton);

            // The search view item is bound to the view model itself, filter visibility goes
            // through the Visibility converter, and the refresh gesture runs the Load command.
            this.CreateBindingSet<ManagerApprovalsView, ManagerApprovalsViewModel>()
                .Bind(this).For(v => v.ActiveFilters).To(vm => vm.ActiveFilters)
                .Bind(this).For(v => v.DisplayHistoryTab).To(vm => vm.DisplayHistoricApprovals)
                .Bind(FilterButton).For("Click").To("ShowFilters")
                .Bind(FilterButton).For(v => v.Visibility).To(vm => vm.IsFilteringAvailable).WithConversion("Visibility")
                .Bind(m_requestTable).For(v => v.SearchViewItem).To("this")
                //Bind the Refresh Control
                .Bind(_swipeRefreshLayout).For(v => v.RefreshCommand).To("Load")
                .Apply();
        }
        private ScheduleSearchViewCell GetSearchView()
        {
            for (int i = 0; i < m_requestTable.ChildCount; i++)
            {
                var searchCell = m_requestTable.GetChildAt(i) as ScheduleSearchViewCell;
                if (searchCell != null)
                    return searchCell;
            }
            return null;
        }
    }
}
