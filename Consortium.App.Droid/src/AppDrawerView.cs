using System;
using System.Linq;
using Android.App;
using Android.OS;
using Consortium.App.Core;
using Consortium.Client.Droid;
using Consortium.Controls.Droid;

namespace Consortium.App.Droid
{
	/// <summary>
	/// The signed-in shell: the menu of the modules' drawers beside the screen shown, the logo and
	/// sign out over it. A menu bar button opens and closes the menu; the chosen screen is shown
	/// once the menu has closed.
	/// </summary>
	[Activity]
	public class AppDrawerView : ConsortiumDrawerView
	{
		static AppDrawerView()
		{
			DrawerCell = typeof(AppDrawerCell);
			DrawerSectionCell = typeof(AppDrawerHeaderCell);
		}

		public BarButton MenuButton { get; private set; }

		/// <summary>Write-only for binding: each change tells the view model whether the menu is open.</summary>
		public bool DrawerOpen
		{
			get { return false; }
			set { (BindContext as AppDrawerViewModel)?.OnDrawerActivity(value); }
		}

		public AppDrawerView() : base(Resource.Layout.AppDrawerView)
		{
		}

		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);

			MenuButton = new BarButton(this) { Text = "\u2630", Id = Resource.Id.consortium_drawer_menu };
			MenuButton.Click += (sender, e) => { var viewModel = BindContext as AppDrawerViewModel; if (viewModel != null) viewModel.DrawerOpen = !viewModel.DrawerOpen; };
			NavBar.AppendLeftBarButton(MenuButton);

			var bindingSet = this.CreateBindingSet<AppDrawerView, AppDrawerViewModel>();
			bindingSet.Bind(this).For(v => v.DrawerOpen).To(vm => vm.DrawerOpen);
			bindingSet.Bind(NavBar).For(v => v.BackgroundColor).To(vm => vm.Theme.PrimaryColor).WithConversion("ColorFromHex");
			bindingSet.Apply();
		}

		/// <summary>Back closes an open menu first, then a screen shown inside the shown one (a detail), then the screens the shown one opened; the drawer keeps its last screen.</summary>
		public override void OnBackPressed()
		{
			var viewModel = BindContext as AppDrawerViewModel;
			if (viewModel != null && viewModel.DrawerOpen)
				viewModel.DrawerOpen = false;
			else if ((SupportFragmentManager.Fragments.LastOrDefault(f => f.Id == ContentId) as ConsortiumFragment)?.GetTopFragment() is ConsortiumFragment inside)
				inside.Close();
			else if (SupportFragmentManager.Fragments.Count(f => f.Id == ContentId) > 1)
				base.OnBackPressed();
		}
	}
}
