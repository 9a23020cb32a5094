/*
 * Shows the job selection page, keeping an invisible button in the nav bar's right slot and
 * binding the page title to the view model's PageTitle.
 */
using System;

using Android.OS;
using Android.Views;

using Consortium.Client.Core;
using Consortium.Client.Droid;

using CalnoTec.Core.MGR.ViewModels.ShiftEdit;

namespace CalnoTec.Droid.MGR.Views
{
	public class ShiftTypeView : ConsortiumFragment
	{
		BarButton EmptyButton
		{
			get;
			set;
		}

		public ShiftTypeView() : base(Resource.Layout.ShiftTypeView)
        {
			Title = Localiser.Get("select_job");
        }

		public override Type AttachTarget
		{
			get
			{
				return typeof(ConsortiumDrawerView);
			}
		}

		public override void OnViewCreated(
			View view,
			Bundle savedInstanceState)
		{
			base.OnViewCreated(
				view,
				savedInstanceState);

            // Created once per fragment and reused when the view is recreated; OnDestroyView
            // removes it from the nav bar each time.
            if (EmptyButton == null)
            {
				EmptyButton = new BarButton(Context);

			}

			NavBar.RightButton = EmptyButton;
			EmptyButton.Visibility = ViewStates.Invisible;

			var set = this.CreateBindingSet<ShiftTypeView, ShiftTypeViewModel>();

            // Once applied, the view model's PageTitle replaces the title set in the constructor.
            set.Bind(this).For(v => v.Title).To(vm => vm.PageTitle);

            set.Apply();
        }

        public override void OnDestroyView()
        {
            base.OnDestroyView();

            if (NavBar != null)
            {
				NavBar.RemoveBarButton(EmptyButton);
            }
        }

    }
}
