/*
 * Shows the manager timecard summary inside the drawer view as a sectioned table with a filter
 * button in the nav bar. OnViewCreated finds the table, registers its row and section cell types,
 * and adds the button with the inactive icon. It then binds filter state, click and visibility to
 * ManagerTimecardSummaryViewModel.
 */
using System;
using Android.Views;
using Android.Widget;
using Android.OS;
using Consortium.Client.Core;
using Consortium.Client.Droid;
using Consortium.App.Core;
using Consortium.Controls.Droid;
using CalnoTec.Core.MGR;
using System.Linq.Expressions;
using CalnoTec.Droid.Shared.Cells;

namespace CalnoTec.Droid.MGR
{
	public class ManagerTimecardSummaryView : ConsortiumFragment
	{

		CollectionControl m_timecardTable;

		public BarButton FilterButton { get; set; }

		bool m_activeFilters;
		public bool ActiveFilters
		{
			set
			{
				m_activeFilters = value;
				FilterButton.SetBackgroundResource( value ? Resource.Drawable.IconFilterActive : Resource.Drawable.IconFilterInactive);
			}
			get { return m_activeFilters; }
		}
		
		public override Type AttachTarget
		{
			get { return typeof(ConsortiumDrawerView); }
		}
		
		public ManagerTimecardSummaryView () : base(Resource.Layout.ManagerTimecardSummaryView)
		{}
		
		public override void OnViewCreated (View view, Bundle savedInstanceState)
		{
			base.OnViewCreated (view, savedInstanceState);
			
			m_timecardTable = view.FindViewById<CollectionControl>(Resource.Id.timecardtable);

			m_timecardTable.RegisterView<SortableSectionDataCell> ();
			m_timecardTable.RegisterSection<SortableSectionCell>();

			// The button is created before the bindings apply because the ActiveFilters setter
			// changes its background and would otherwise have no button to update.
			FilterButton = new BarButton(view.Context);
			FilterButton.SetBackgroundResource(Resource.Drawable.IconFilterInactive);
			NavBar.PrependRightBarButton(FilterButton);

			ConsortiumBindingSet<ManagerTimecardSummaryView, ManagerTimecardSummaryViewModel> bindings = this.CreateBindingSet<ManagerTimecardSummaryView, ManagerTimecardSummaryViewModel>();
			bindings.Bind(this).For(v => v.ActiveFilters).To(vm => vm.ActiveFilters);
			bindings.Bind(FilterButton).For("Click").To("ShowFilters");
			// The button's visibility follows IsFilteringAvailable through the converter
			// registered under the key Visibility.
			bindings.Bind(FilterButton).For(v => v.Visibility).To(vm => vm.IsFilteringAvailable).WithConversion("Visibility");
			bindings.Apply();
		}
	}
}
