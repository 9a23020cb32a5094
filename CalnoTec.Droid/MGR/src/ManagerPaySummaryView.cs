/*
 * Shows the manager pay summary inside the drawer view, with a filter button in the nav bar.
 * OnViewCreated creates the button with the inactive filter icon and prepends it to the nav bar's
 * right side. BuildCategoriesList then registers cell types and binds the total label, filter
 * state, button click and button visibility to ManagerPaySummaryViewModel.
 */
using System;
using Android.Views;
using Android.Widget;
using Android.OS;
using Consortium.Client.Core;
using Consortium.Client.Droid;
using Consortium.App.Core;
using Consortium.Controls.Droid;
using System.Linq.Expressions;
using CalnoTec.Core.MGR;
using CalnoTec.Droid.Shared.Cells;

namespace CalnoTec.Droid.MGR
{
	public class ManagerPaySummaryView : ConsortiumFragment
	{

		CollectionControl m_categoriesTable;
		TextView m_totalLabel;

		public BarButton FilterButton { get; set; }
		
		/// <summary>
		/// Setting ActiveFilters swaps the button icon between the active and inactive drawables.
		/// FilterButton must therefore exist before the binding pushes a value, which is why
		/// OnViewCreated creates it before calling BuildCategoriesList.
		/// </summary>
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
		
		public ManagerPaySummaryView () : base(Resource.Layout.ManagerPaySummaryView)
		{}
		
		public override void OnViewCreated (View view, Bundle savedInstanceState)
		{
			base.OnViewCreated (view, savedInstanceState);
			
			FilterButton = new BarButton(view.Context);
			FilterButton.SetBackgroundResource(Resource.Drawable.IconFilterInactive);
			NavBar.PrependRightBarButton(FilterButton);

			BuildCategoriesList(view);
		}

		protected virtual void BuildCategoriesList(View view)
		{
			m_categoriesTable = view.FindViewById<CollectionControl>(Resource.Id.categorieslist);
			m_totalLabel = view.FindViewById<TextView>(Resource.Id.totalpay);

			m_categoriesTable.RegisterView<SortableSectionDataCell> ();
			m_categoriesTable.RegisterSection<SortableSectionCell>();

			ConsortiumBindingSet<ManagerPaySummaryView, ManagerPaySummaryViewModel> bindings = this.CreateBindingSet<ManagerPaySummaryView, ManagerPaySummaryViewModel>();

			bindings.Bind(m_totalLabel).For(c => c.Text).To(vm => vm.TotalAmountLabel);
			bindings.Bind(this).For(v => v.ActiveFilters).To(vm => vm.ActiveFilters);
			// A click on the button runs the view model member named ShowFilters. The button is
			// shown or hidden from IsFilteringAvailable through the Visibility converter.
			bindings.Bind(FilterButton).For("Click").To("ShowFilters");
			bindings.Bind(FilterButton).For(v => v.Visibility).To(vm => vm.IsFilteringAvailable).WithConversion("Visibility");
			bindings.Apply();
		}
	}
}
