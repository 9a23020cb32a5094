/*
 * Manager time-off request list screen: a searchable, sectioned table, a filter button in the nav
 * bar and pull-to-refresh, bound to ManagerTimeOffViewModel in OnViewCreated. The row layout is
 * picked when the view is created, from the configuration service resolved through the TinyIoC
 * container. A configuration change therefore takes effect only when the view is recreated. The
 * search cell is located lazily by scanning the table's children and then cached.
 */
using System;
using Android.Support.V4.Widget;
using Android.Views;
using Android.Widget;
using Consortium.Client.Core;
using Consortium.Client.Droid;
using Consortium.Controls.Droid;
using CalnoTec.Core.MGR.ViewModels;
using CalnoTec.Core.Models.Holiday;
using CalnoTec.Core.Services;
using CalnoTec.Droid.MGR.Cells;
using CalnoTec.Droid.MGR.Cells.Schedule;
using CalnoTec.Droid.MGR.Controls;
using Android.OS;
using CalnoTec.Droid.Shared.Cells;
using CalnoTec.Droid.Shared.Controls;
using TinyIoC;

namespace CalnoTec.Droid.MGR.Views
{
    public class ManagerTimeOffView : ConsortiumFragment
    {
        SearchCollectionControl _requestTable;
        RefreshContainer _swipeRefreshLayout;
        private bool m_activeFilters;
        public BarButton FilterButton { get; set; }

        /// <summary>
        /// Bound from the view model; the setter swaps the filter icon and dereferences
        /// FilterButton, which is why the button is created before the binding set is applied.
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

        public ManagerTimeOffView() : base(Resource.Layout.ManagerTimeOffView)
        {
        }

        public override Type AttachTarget
        {
            get { return typeof(ConsortiumDrawerView); }
        }

        /// <summary>
        /// Insertion index for the filter button among the nav bar's right buttons.
        /// </summary>
        private const int RightmostButtonIndex = 1;

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);

            var essConfigurationService = TinyIoCContainer.Current.Resolve<IESSConfigurationService>();

            // Default row layout; either flag swaps in the TOR layout. For example,
            // ShowTimeOffType false and ShowPrimaryJobInManagerTORView true still gives
            // CellSortableManagerTORCell.
            int cellResource= Resource.Layout.CellSortableSectionData;
            if (essConfigurationService.ShowTimeOffType || essConfigurationService.ShowPrimaryJobInManagerTORView)
                cellResource = Resource.Layout.CellSortableManagerTORCell;

            _requestTable = view.FindViewById<SearchCollectionControl>(Resource.Id.requestTable);
            _requestTable.RegisterSection<SortableSectionCell>();
            // The same SortableManagerTORCell type is used with whichever layout was chosen above.
            _requestTable.RegisterViewWithResourceID<SortableManagerTORCell>(cellResource); 
            _requestTable.RegisterSearchViewWithResourceID<ScheduleSearchViewCell>(Resource.Layout.CellSearchViewLayout);
            _requestTable.SearchViewHeight =(int) Resources.GetDimension(Resource.Dimension.schedule_search_view_cell_height);

            FilterButton = new BarButton(view.Context);
            FilterButton.SetBackgroundResource(Resource.Drawable.IconFilterInactive);
            NavBar.InsertRightBarButton(RightmostButtonIndex, FilterButton);

            _swipeRefreshLayout = view.FindViewById<RefreshContainer>(Resource.Id.swipeRefreshLayout);

            // Filter visibility follows IsFilteringAvailable through the Visibility converter, the
            // refresh gesture runs OnViewReload, and the search view item is bound to the view
            // model itself.
            this.CreateBindingSet<ManagerTimeOffView, ManagerTimeOffViewModel>()
                .Bind(this).For(v => v.ActiveFilters).To(vm => vm.ActiveFilters)

                .Bind(FilterButton).For("Click").To("ShowFilters")
                .Bind(FilterButton).For(v => v.Visibility).To(vm => vm.IsFilteringAvailable).WithConversion("Visibility")
                .Bind(_swipeRefreshLayout).For(v => v.RefreshCommand).To("OnViewReload")


                .Bind(_requestTable).For(v => v.SearchViewItem).To("this")
                .Apply();
        }

        private Cells.Schedule.ScheduleSearchViewCell GetSearchView()
        {
            for (int i = 0; i < _requestTable.ChildCount;i++ )
            {
                var searchCell = _requestTable.GetChildAt(i) as  ScheduleSearchViewCell;
                if (searchCell != null)
                    return searchCell;
            }
                return null;
        }

        private  Cells.Schedule.ScheduleSearchViewCell _searchViewCell;
        /// <summary>
        /// Returns null while no search cell is among the table's children; the null is not cached,
        /// so later accesses scan again.
        /// </summary>
        public Cells.Schedule.ScheduleSearchViewCell SearchViewCell
        {
            get
            {
                if (_searchViewCell == null)
                    _searchViewCell = GetSearchView();
                return _searchViewCell;
            }
        }
    }
}
