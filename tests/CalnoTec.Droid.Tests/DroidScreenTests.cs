/*
 * Builds each test's app from scratch and shows screens through the resolved presenter, then
 * drives their Android views and checks both the view models and what the views display. The
 * constructor runs before every test: it empties the activity stack, points HOME at a new
 * temporary folder, loads the chart library, creates the application and starts the framework, so
 * no test sees another's activities or files. Show pushes a view model type and returns the
 * instance the presenter appended last, which the tests then read and change while finding views
 * on ActivityHost.Current.
 */
using System;
using System.IO;
using System.Linq;
using Android.Content;
using Android.Widget;
using Consortium.App.Core;
using Consortium.Client.Core;
using Consortium.Client.Droid;
using TinyIoC;
using CalnoTec.Core.Models;
using CalnoTec.Core.Services.Abstract;
using CalnoTec.Core.ViewModels;
using Xunit;
using Shared = CalnoTec.Droid.Shared;
using ESSViewModels = CalnoTec.Core.ESS.ViewModels;

namespace CalnoTec.Droid.Tests
{
	/// <summary>015's, 013's, 014's, 012's and 016's screens on the Android stand-in, with the chart library stand-in, started with the app's registrations (SharedSetup).</summary>
	public partial class DroidScreenTests
	{
		private readonly DroidPresenter _presenter;

		public DroidScreenTests()
		{
			// Cleared first so ActivityHost.Current belongs to this test and not to screens left
			// over from an earlier one.
			ActivityHost.Stack.Clear();
			// Directory.CreateDirectory builds both levels of the path, and HOME is set to the
			// parent of Documents. The GUID's 32 hex digits make that folder new for each test, so
			// anything the app writes under its home starts empty.
			Environment.SetEnvironmentVariable("HOME", Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "calnotec-droid-" + Guid.NewGuid().ToString("N"), "Documents")).Parent.FullName);
			Android.Runtime.JNIEnv.Load(new CalmeLiaCharts.ChartLibrary());
			new MainApplication(IntPtr.Zero, Android.Runtime.JniHandleOwnership.DoNotTransfer).OnCreate();
			Consortium.App.Droid.AppFramework.Start(null, typeof(PELDAVIKDrawerViewModel), typeof(Shared.SharedSetup).Assembly, typeof(WFMViewModel).Assembly);
			// Cast to DroidPresenter for its ViewModels list, which Show reads. The cast throws if
			// the registration resolves to another presenter type.
			_presenter = (DroidPresenter)TinyIoCContainer.Current.Resolve<IConsortiumPresenter>();
		}

		internal T Show<T>() where T : ConsortiumViewModel
		{
			// Pushed with no parameters. The new view model is taken as the last in ViewModels, so
			// Push must have appended it by the time Show returns.
			_presenter.Show(typeof(T), null, ViewShowType.Push, null, null);
			return (T)_presenter.ViewModels.Last();
		}

		[Fact]
		public void AppSettingsShowsSignInModeAndPinSwitchTurnsPinOn()
		{
			var settings = TinyIoCContainer.Current.Resolve<ISettingsService>();
			settings.AutoLoginMode = AutoLoginMode.Biometrics;
			var viewModel = Show<AppSettingsViewModel>();
			var activity = ActivityHost.Current;

			Assert.True(activity.FindViewById<Switch>(Shared.Resource.Id.biometrics_toggle_switch).Checked);
			// Checking only the PIN switch must move the setting to PIN and also uncheck the
			// biometrics switch, so the two switches behave as one choice.
			activity.FindViewById<Switch>(Shared.Resource.Id.pin_toggle_switch).Checked = true;
			Assert.Equal(AutoLoginMode.PIN, settings.AutoLoginMode);
			Assert.False(activity.FindViewById<Switch>(Shared.Resource.Id.biometrics_toggle_switch).Checked);
		}
	
		[Fact]
		public async System.Threading.Tasks.Task AvailabilityShowsItsWeeksAndRequestsButtonOpensRequests()
		{
			var viewModel = Show<ESSViewModels.EmployeeScheduleRequirementsViewModel>();
			var table = ActivityHost.Current.FindViewById<Consortium.Controls.Droid.CollectionControl>(ESS.Resource.Id.weeksTable);
			// The failed load (no session) shows its empty weeks before the test gives its own.
			await Until(() => viewModel.Weeks != null && table.Items == viewModel.Weeks);
			var weeks = new System.Collections.Generic.List<CalnoTec.Core.Models.Availability.EmployeeAvailabilityRequestWeek> { new CalnoTec.Core.Models.Availability.EmployeeAvailabilityRequestWeek { WeekId = 1 }, new CalnoTec.Core.Models.Availability.EmployeeAvailabilityRequestWeek { WeekId = 2 } };
			viewModel.Weeks = weeks;
			Assert.Equal(2, table.Items.Count);

			table.PerformItemClick(null, 1, 1);
			Assert.Same(weeks[1], viewModel.WeekData);

			var view = (ESS.Views.EmployeeScheduleRequirementsView)((ConsortiumActivity)ActivityHost.Current).SupportFragmentManager.Fragments.Last();
			view.RequestsButton.PerformClick();
			Assert.IsType<ESSViewModels.EmployeeScheduleRequirementsRequestsViewModel>(_presenter.ViewModels.Last());
		}
	}
}
