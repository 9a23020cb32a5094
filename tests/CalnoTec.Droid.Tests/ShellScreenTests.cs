using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CalnoTec.Core.Models.Authentication;
using CalnoTec.Core.ViewModels;
using Android.Content;
using Android.Views;
using Android.Widget;
using Consortium.App.Core;
using Consortium.Client.Core;
using Consortium.Client.Droid;
using TinyIoC;
using Xunit;
using ESSViewModels = CalnoTec.Core.ESS.ViewModels;

namespace CalnoTec.Droid.Tests
{
	/// <summary>The signed-in shell's screens (003) over the app's modules.</summary>
	public partial class DroidScreenTests
	{
		/// <summary>Signs in to the server replacement as the sign-in screen does, so the screens have the employee's site.</summary>
		internal static async Task<WfmStub.WfmServer> SignIn(string user = "alice", string password = "Password1")
		{
			var server = WfmStub.WfmServer.Start(0);
			TinyIoCContainer.Current.Resolve<IConfigurationService>().SetEnvironment(new ServerEnvironment { Name = "Test", Address = server.BaseUri.ToString(), Theme = "Default" });
			// The screens are opened on their own here; the terms of use shown over a first sign-in's drawer are tested in CalnoTec.ESS.Tests.
			TinyIoCContainer.Current.Resolve<IConfigurationService>().AppConfig.SetString("DisplayTermsOfUse", "false");
			Assert.True((await TinyIoCContainer.Current.Resolve<SessionService>().SignIn(new WfmSignInUserPass { Username = user, Password = password })).Success);
			return server;
		}

		/// <summary>Waits until no shown view model is loading, so that no request of a test outlives its server.</summary>
		internal Task Settled() => Until(() => _presenter.ViewModels.OfType<AppViewModel>().All(v => !v.Loading));

		internal static async Task Until(System.Func<bool> done)
		{
			// Up to ten seconds, however slowly a loaded machine runs the app's own delays.
			for (var end = System.DateTime.UtcNow.AddSeconds(10); !done() && System.DateTime.UtcNow < end;)
				await Task.Delay(25);
			Assert.True(done());
		}

		[Fact]
		public async Task DrawerAfterSignInListsEmployeeScreensOpensScheduleAndATapOpensProfile()
		{
			using var server = await SignIn();
			_presenter.Show(typeof(PELDAVIKDrawerViewModel), null, ViewShowType.Resetting, null, null);
			var view = Assert.IsType<Consortium.App.Droid.AppDrawerView>(ActivityHost.Current);

			var rows = view.Drawer.ItemAdapter.Rows.ToList();
			Assert.Equal(new[] { typeof(ESSViewModels.ScheduleWeekViewModel), typeof(ESSViewModels.MyPunchesViewModel), typeof(ESSViewModels.ShiftPickupListViewModel), typeof(ESSViewModels.RaiseHolidayRequestViewModel), typeof(ESSViewModels.MyShiftSwapsViewModel), typeof(ESSViewModels.EmployeeScheduleRequirementsViewModel), typeof(ESSViewModels.MyProfileViewModel), typeof(AppSettingsViewModel) }, rows.OfType<IAppDrawer>().Select(d => d.Model));
			Assert.IsType<ESS.Views.ScheduleWeekView>(view.SupportFragmentManager.Fragments.Last());
			var profile = rows.FindIndex(r => (r as IAppDrawer)?.Model == typeof(ESSViewModels.MyProfileViewModel));
			view.Drawer.PerformItemClick(null, profile, profile);
			Assert.IsType<ESSViewModels.MyProfileViewModel>(_presenter.ViewModels.Last());
			Assert.IsType<ESS.Views.MyProfileView>(view.SupportFragmentManager.Fragments.Last());
			await Settled();
		}

		[Fact]
		public async Task DrawerScreensShowTheirOwnBarButtonsAndBackGoesThroughTheScreensOpened()
		{
			using var server = await SignIn();
			_presenter.Show(typeof(PELDAVIKDrawerViewModel), null, ViewShowType.Resetting, null, null);
			var view = Assert.IsType<Consortium.App.Droid.AppDrawerView>(ActivityHost.Current);
			void Choose(System.Type model)
			{
				var row = view.Drawer.ItemAdapter.Rows.ToList().FindIndex(r => (r as IAppDrawer)?.Model == model);
				view.Drawer.PerformItemClick(null, row, row);
			}

			Choose(typeof(ESSViewModels.MyProfileViewModel));
			var profile = Fragment<ESS.Views.MyProfileView>();
			Assert.Equal(new[] { profile.EditButton }, view.NavBar.RightButtons);
			// A drawer choice starts a fresh stack, with the chosen screen's buttons alone.
			Choose(typeof(ESSViewModels.MyPunchesViewModel));
			Assert.Equal(new[] { Fragment<ESS.Views.MyPunchesView>().RefreshButton }, view.NavBar.RightButtons);
			Assert.DoesNotContain(_presenter.ViewModels, v => v is ESSViewModels.MyProfileViewModel);

			Choose(typeof(ESSViewModels.MyProfileViewModel));
			profile = Fragment<ESS.Views.MyProfileView>();
			profile.EditButton.PerformClick();
			Assert.DoesNotContain(profile.EditButton, view.NavBar.RightButtons);
			// Back closes the open menu, then the editor, and the profile gets its button back; the last screen stays.
			((PELDAVIKDrawerViewModel)view.BindContext).DrawerOpen = true;
			view.OnBackPressed();
			Assert.IsType<ESS.Views.MyProfileEditView>(view.SupportFragmentManager.Fragments.Last());
			view.OnBackPressed();
			Assert.Equal(new[] { profile.EditButton }, view.NavBar.RightButtons);
			view.OnBackPressed();
			Assert.Same(profile, Fragment<ESS.Views.MyProfileView>());
			Assert.Same(view, ActivityHost.Current);
			await Settled();
		}

		[Fact]
		public void ErrorScreenShowsTheMessageItWasOpenedWith()
		{
			_presenter.Show(typeof(ErrorViewModel), new Dictionary<string, string> { ["Message"] = "No supported modules were found" }, ViewShowType.Push, null, null);

			Assert.Equal("No supported modules were found", ActivityHost.Current.FindViewById<TextView>(Consortium.App.Droid.Resource.Id.text).Text);
		}

		[Fact]
		public void UpdateScreenShowsItsStateAndHidesTheButtonsItCannotOffer()
		{
			Show<ErrorViewModel>();
			var viewModel = Show<AppUpdateViewModel>();
			var activity = ActivityHost.Current;

			Assert.Equal(viewModel.LabelText, activity.FindViewById<TextView>(Consortium.App.Droid.Resource.Id.TextLabel).Text);
			Assert.Equal(viewModel.Error, activity.FindViewById<TextView>(Consortium.App.Droid.Resource.Id.ErrorLabel).Text);
			Assert.Equal(viewModel.ShowInstall ? ViewStates.Visible : ViewStates.Gone, activity.FindViewById<Button>(Consortium.App.Droid.Resource.Id.InstallButton).Visibility);
		}
	}
}
