using System;
using Android.OS;
using Android.Runtime;
using Fragment = Android.Support.V4.App.Fragment;
using Android.Views;
using Consortium.Client.Core;
using Consortium.Client.Droid;
using CalnoTec.Core.ViewModels;

namespace CalnoTec.Droid.MGR.Views
{
    // MARK: Class declaration
    public class FilterSelectionView : ConsortiumFragment
    {
		/// <summary>
		/// Ref. to the Clear right barbutton used to send clear command
		/// </summary>
		public BarButton ClearButton { get; set; }

		// MARK: View config
		public override Type AttachTarget
        {
            get { return typeof(ConsortiumDrawerView); }
        }

		public FilterSelectionView()
			: base(Resource.Layout.FilterSelectionView)
		{
		}

        // MARK: Lifecycle
        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);

			// The Clear filter button
			ClearButton = new BarButton(view.Context);
			ClearButton.Text = Localiser.Get("filter_clear");
			ClearButton.Typeface = TinyIoC.TinyIoCContainer.Current.Resolve<FontService>().Get(Resources.GetString(Resource.String.app_font_light));

			// Change the nav bar
			NavBar.RightButtons = new System.Collections.Generic.List<BarButton> { ClearButton };

			// Set the title of the filter ctrl
			var bindings = this.CreateBindingSet<FilterSelectionView, FilterSelectionViewModel>();
			bindings.Bind(this).For(v => v.Title).To(vm => vm.GroupTitle);

			// Attach a command to the Clear button
			bindings.Bind(ClearButton).To("Click ClearFilters");

			bindings.Apply();
        }

		public override void OnDestroyView()
		{
			base.OnDestroyView();

			// Remove the clear button
			if(NavBar != null)
			    NavBar.RemoveBarButton(ClearButton);
		}
    }
}
