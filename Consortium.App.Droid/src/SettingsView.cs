/*
 * Activity that lists environments in a CollectionControl and puts close and edit buttons on the
 * navigation bar. Selection, scroll position, edit mode, button text and bar colors all come from
 * a SettingsViewModel through bindings. The close button and the hardware back key both end in the
 * view model's OnCloseRequested.
 */
using System;
using Android.App;
using Android.OS;
using Android.Content;
using Android.Widget;
using Consortium.Client.Core;
using Consortium.Client.Droid;
using Consortium.App.Core;
using Consortium.Controls.Droid;

namespace Consortium.App.Droid
{
	[Activity]
	public class SettingsView : ConsortiumNavigationView
	{
		/// <summary>
		/// The getter reads m_environments without a null check, so it throws before OnCreate; the
		/// setter drops indexes at or past the item count, e.g. 3 with three items.
		/// </summary>
		public int SelectedRow {
			get { return m_environments.SelectedIndex; }
			set { 
				if (m_environments != null && m_environments.Items != null && value < m_environments.Items.Count) {
					m_environments.SelectedIndex = value;
				}
			}
		}

		/// <summary>
		/// The getter always returns 0; the setter smooth-scrolls using the same bound check as
		/// SelectedRow.
		/// </summary>
		public int ScrollToRow {
			get { return 0; }
			set { 
				if (m_environments != null && m_environments.Items != null && value < m_environments.Items.Count) {
					m_environments.SmoothScrollToPosition (value);
				}
			}
		}

		public BarButton EditButton {
			get;
			set;
		}

		public BarButton CloseButton {
			get;
			set;
		}

		/// <summary>
		/// The getter always returns false; the setter adds or removes EditButton on the bar's
		/// right, so EditButton must exist first.
		/// </summary>
		public bool CanEdit {
			get { 
				return false;
			}
			set { 
				if (value) {
					NavBar.AppendRightBarButton (EditButton);
				} else {
					NavBar.RemoveBarButton (EditButton);
				}
			}
		}

		CollectionControl m_environments;

		public SettingsView () : base (Resource.Layout.SettingsView)
		{
		}

		public SettingsView (int layoutId) : base (layoutId)
		{
		}

		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);

			m_environments = FindViewById<CollectionControl> (Resource.Id.environments);
			m_environments.RegisterView<EnvironmentCell> ();

			// Both buttons are created before the bindings that target them; only CloseButton is
			// placed now, while EditButton appears through CanEdit.
			EditButton = new BarButton (this);
			CloseButton = new BarButton (this);
			CloseButton.SetBackgroundResource (Resource.Drawable.consortium_icon_back);

			NavBar.AppendLeftBarButton (CloseButton);

			//Setup Binding
			var bindingSet = this.CreateBindingSet<SettingsView, SettingsViewModel> ();
			bindingSet.Bind (this).For (v => v.SelectedRow).To (vm => vm.EnvIndex);
			bindingSet.Bind (this).For (v => v.ScrollToRow).To(vm => vm.ScrollToRow);
			bindingSet.Bind (this).For (v => v.CanEdit).To (vm => vm.CanEdit);
			bindingSet.Bind (CloseButton).To ("OnCloseRequested");
			bindingSet.Bind (EditButton).To ("OnToggleEdit");
			bindingSet.Bind (EditButton).For (v => v.Text).To (vm => vm.EditingTitle);
			// Theme colors pass through the ColorFromHex converter before reaching the bar.
			bindingSet.Bind (NavBar).For(v => v.BackgroundColor).To(vm => vm.Theme.PrimaryColor).WithConversion("ColorFromHex");
			bindingSet.Bind (NavBar).For(v => v.NavigationBarShadowColor).To(vm => vm.Theme.NavigationBarShadowColor).WithConversion("ColorFromHex");
			bindingSet.Bind (NavBar).For(v => v.TextColor).To(vm => vm.Theme.NavigationBarTextColor).WithConversion("ColorFromHex");
			bindingSet.Bind (NavBar).For(v => v.TintColor).To(vm => vm.Theme.NavigationBarTintColor).WithConversion("ColorFromHex");

			bindingSet.Apply ();
		}

		/// <summary>
		/// Back asks the view model to close; the default behaviour runs only when no
		/// SettingsViewModel is bound.
		/// </summary>
		public override void OnBackPressed (){
			SettingsViewModel viewModel = BindContext as SettingsViewModel;
			if (viewModel != null) {
				viewModel.OnCloseRequested ();
				return;
			}
			base.OnBackPressed();
		}
	}
}
