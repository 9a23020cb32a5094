/*
 * Shows a pay summary category detail screen. On view creation the fragment finds the category
 * list and total label, registers cell types for rows and section headers, and binds the title and
 * total text to ManagerPaySummaryCategoryDetailsViewModel.
 */
using Android.Views;
using Android.Widget;
using Android.OS;
using Consortium.Client.Core;
using Consortium.Client.Droid;
using Consortium.App.Core;
using Consortium.Controls.Droid;
using CalnoTec.Core.MGR;
using CalnoTec.Droid.Shared.Cells;

namespace CalnoTec.Droid.MGR
{
	public class ManagerPaySummaryCategoryDetailsView : ConsortiumFragment
	{

		CollectionControl m_categoriesTable;
		TextView m_totalLabel;

		string m_title = string.Empty;

		/// <summary>
		/// The setter keeps the title in m_title and writes it to NavBar only when one exists, so a
		/// value bound before the nav bar is available is stored but not shown.
		/// </summary>
		public string NavTitle
		{
			set
			{
				this.m_title = value;
				if (NavBar != null)
				{
					NavBar.Title = m_title;
				}
			}
			get { return this.m_title; }
		}

		public ManagerPaySummaryCategoryDetailsView () : base(Resource.Layout.ManagerPaySummaryCategoryDetailsView)
		{}
		
		public override void OnViewCreated (View view, Bundle savedInstanceState)
		{
			base.OnViewCreated (view, savedInstanceState);

			BuildCategoriesList(view);
		}

		protected virtual void BuildCategoriesList(View view)
		{
			m_categoriesTable = view.FindViewById<CollectionControl>(Resource.Id.categoriesdetaillist);
			m_totalLabel = view.FindViewById<TextView>(Resource.Id.totalpay);

			m_categoriesTable.RegisterView<SortableSectionDataCell> ();
			m_categoriesTable.RegisterSection<SortableSectionCell>();

			ConsortiumBindingSet<ManagerPaySummaryCategoryDetailsView, ManagerPaySummaryCategoryDetailsViewModel> bindings = this.CreateBindingSet<ManagerPaySummaryCategoryDetailsView, ManagerPaySummaryCategoryDetailsViewModel>();

			bindings.Bind(this).For(v => v.NavTitle).To(vm => vm.Title);
			bindings.Bind(m_totalLabel).For(c => c.Text).To(vm => vm.TotalAmountLabel);
			bindings.Apply();
		}
	}
}
