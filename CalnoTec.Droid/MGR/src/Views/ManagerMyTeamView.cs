/*
 * Fragment that lists a team in a searchable, sectioned table and adds a filter button to the
 * navigation bar. OnViewCreated creates the button and inserts it among the right-hand bar
 * buttons. It then registers the search header and cell types and binds the table items and the
 * button's click, visibility and icon to ManagerMyTeamViewModel. OnDestroyView removes the button
 * from the bar.
 */
using System;
using Android.OS;
using Android.Views;
using Consortium.Client.Core;
using Consortium.Client.Droid;
using CalnoTec.Core.MGR.ViewModels;
using CalnoTec.Droid.MGR.Cells.Schedule;
using CalnoTec.Droid.Shared.Cells;
using CalnoTec.Droid.Shared.Controls;
using CollectionControl = Consortium.Controls.Droid.CollectionControl;
using CalnoTec.Droid.MGR.Controls;

namespace CalnoTec.Droid.MGR.Views
{
    public class ManagerMyTeamView : ConsortiumFragment
    {
        /// <summary>
        /// Position among the right-hand bar buttons at which the filter button is inserted.
        /// </summary>
        const int RightmostButtonIndex = 1;

        RefreshContainer _swipeRefreshLayout;
        CollectionControl _data;

        bool _activeFilters;

        public bool ActiveFilters
        {
            get { return _activeFilters; }
            set
            {
                _activeFilters = value;
                // Swaps the icon at once, so FilterButton must exist before the binding first sets
                // this property. OnViewCreated creates it before calling Apply.
                FilterButton.SetBackgroundResource(value ? Resource.Drawable.IconFilterActive : Resource.Drawable.IconFilterInactive);
            }
        }

        public BarButton FilterButton { get; set; }

        public override Type AttachTarget
        {
            get { return typeof(ConsortiumDrawerView); }
        }

        public ManagerMyTeamViewModel VM
        {
            get { return BindContext as ManagerMyTeamViewModel; }
        }

        public ManagerMyTeamView()
            : base(Resource.Layout.ManagerMyTeamView)
        {
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);

            FilterButton = new BarButton(view.Context);
            FilterButton.SetBackgroundResource(Resource.Drawable.IconFilterInactive);
  
            _swipeRefreshLayout = view.FindViewById<RefreshContainer>(Resource.Id.swipeRefreshLayout);

            NavBar.InsertRightBarButton(RightmostButtonIndex, FilterButton);

            // Found as a SearchCollectionControl but held through the CollectionControl alias; the
            // search view registration and height go through that reference.
            _data = view.FindViewById<SearchCollectionControl>(Resource.Id.sortableTable);
            _data.RegisterSearchViewWithResourceID<ScheduleSearchViewCell>(Resource.Layout.CellSearchViewLayout);
            // GetDimension returns pixels as a float, truncated here to an int.
            _data.SearchViewHeight = (int)this.Resources.GetDimension(Resource.Dimension.schedule_search_view_cell_height);
            _data.RegisterView<SortableSectionDataCell>();
            _data.RegisterSection<SortableSectionCell>();

            var bindingSet = this.CreateBindingSet<ManagerMyTeamView, ManagerMyTeamViewModel>();

            bindingSet.Bind(this).For(v => v.ActiveFilters).To(vm => vm.ActiveFilters);
            bindingSet.Bind(FilterButton).For("Click").To("ShowFilters");

            bindingSet.Bind(FilterButton).For(v => v.Visibility).To(vm => vm.IsFilteringAvailable).WithConversion("Visibility", "invisible");
            // The search header is bound to the view model itself ("this"), not to one of its
            // properties.
            bindingSet.Bind(_data).For(v => v.SearchViewItem).To("this");
            // The table items come from the view model's Data.
            bindingSet.Bind(_data).For(v => v.Items).To(vm => vm.Data);

            bindingSet.Apply();
        }

        public override void OnDestroyView()
        {
            base.OnDestroyView();
            if (NavBar != null)
            {
                NavBar.RemoveBarButton(FilterButton);
            }
        }
    }
}
