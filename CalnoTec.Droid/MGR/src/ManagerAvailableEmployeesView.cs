/*
 * Android fragment, hosted in the drawer view, that shows the available-employees list in a
 * collection control and a one-line shift summary above it, both driven by its view model.
 */
using System;
using Android.Runtime;
using Android.Widget;
using Android.OS;
using CalnoTec.Core.MGR.ViewModels;
using CalnoTec.Droid.Shared.Cells;
using Consortium.Client.Core;
using Consortium.Controls.Droid;
using Consortium.Client.Droid;
using CalnoTec.Core.Converters;

namespace CalnoTec.Droid.MGR
{
	public class ManagerAvailableEmployeesView : ConsortiumFragment
	{
        TextControl m_shiftInfoLabel;

		public override Type AttachTarget
		{
            get { return typeof(ConsortiumDrawerView); }
        }

        public ManagerAvailableEmployeesView() : base(Resource.Layout.ManagerAvailableEmployeesView)
		{
		}

        public override void OnViewCreated(Android.Views.View view, Bundle savedInstanceState)
		{
			base.OnViewCreated(view, savedInstanceState);

            // ConsortiumControls
            var collectionControl = View.FindViewById<CollectionControl>(Resource.Id.availableemployeeslist);
            // The row and section cell types are registered before the bindings below are applied.
            collectionControl.RegisterView<SortableSectionDataCell>();
            collectionControl.RegisterSection<SortableSectionCell>();

            m_shiftInfoLabel = view.FindViewById<TextControl>(Resource.Id.shiftInfoLabel);

			// Bindings //
			var bindingSet = this.CreateBindingSet<ManagerAvailableEmployeesView, ManagerAvailableEmployeesViewModel>();

			// The converter joins the summary's Columns into a single string, using the localised
			// separator passed as its parameter. The label then follows the view model whenever
			// the summary changes.
			bindingSet.Bind(m_shiftInfoLabel).For(v => v.Text).To(vm => vm.ShiftSummary.Columns)
				.WithConversion(new StringByJoiningArrayWithSeparatorConverter(), Localiser.Get("separator_middledot"));

			bindingSet.Apply(); // Order matters - apply bindings after custom view properties have been configured
		}
	}
}
