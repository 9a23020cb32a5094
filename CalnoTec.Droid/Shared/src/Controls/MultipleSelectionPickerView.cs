/*
 * Android fragment that inflates the MultipleSelectionPickerView layout, finds its
 * notificationsTable list and registers MultipleSelectionPickerViewCell as the row view.
 */
using Android.Runtime;
using Android.Views;

using Consortium.Client.Core;
using Consortium.Client.Droid;
using Consortium.Controls.Droid;

using CalnoTec.Core.ViewModels;

namespace CalnoTec.Droid.Shared.Controls
{
	public class MultipleSelectionPickerView : ConsortiumFragment
	{
		CollectionControl m_notificationsTable;

		public MultipleSelectionPickerView() : base(Resource.Layout.MultipleSelectionPickerView)
		{			
		}

		public override void OnViewCreated(View view, Android.OS.Bundle savedInstanceState)
		{
			base.OnViewCreated(view, savedInstanceState);

			m_notificationsTable = view.FindViewById<CollectionControl>(Resource.Id.notificationsTable);
			m_notificationsTable.RegisterView<CalnoTec.Droid.Shared.Cells.MultipleSelectionPickerViewCell>();

			// Creates a binding set between this fragment and MultipleSelectionPickerViewModel and
			// applies it without adding any bindings here.
			var bindingSet = this.CreateBindingSet<MultipleSelectionPickerView, MultipleSelectionPickerViewModel>();
			bindingSet.Apply();
		}
	}
}
