/*
 * Drives single screens of the app on the Android host through its presenter and checks what their
 * views show and what their controls change. Each test pushes a view model with Show, reads
 * widgets from the current activity by resource id with Find, and then asserts on their text,
 * visibility or state, or performs a click and asserts that the view model left the presenter's
 * stack. The asynchronous tests first sign in to an in-process server and wait with Until for
 * loading to end. They then replace the view model's data, so the rows being checked are known.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Android.Content;
using Android.Views;
using Android.Widget;
using Consortium.App.Core;
using Consortium.Client.Core;
using Consortium.Client.Droid;
using Consortium.Controls.Droid;
using CalnoTec.Core.ESS.Models;
using CalnoTec.Core.Models.Availability;
using CalnoTec.Core.Models.Schedule;
using CalnoTec.Core.ViewModels;
using PELDAVIK.WFM.API;
using PELDAVIK.WFM.API.Common;
using PELDAVIK.WFM.API.Models;
using TinyIoC;
using Xunit;
using ESSViewModels = CalnoTec.Core.ESS.ViewModels;

namespace CalnoTec.Droid.Tests
{
	/// <summary>The remaining shared and employee screens on the stand-in.</summary>
	public partial class DroidScreenTests
	{
		/// <summary>
		/// Looks through the current activity's whole view tree, so only the screen shown last is
		/// searched; an id not found there gives null rather than an exception.
		/// </summary>
		private static T Find<T>(int id) where T : View => ActivityHost.Current.FindViewById<T>(id);

		[Fact]
		public void CareersPageLoadsTheConfiguredAddress()
		{
			// The setting is written before Show, so the page is created with the address already
			// in place.
			TinyIoCContainer.Current.Resolve<IConfigurationService>().AppConfig.SetString("CareersPageUrl", "https://careers.example/jobs");
			Show<CareersWebPageViewModel>();

			Assert.Equal("https://careers.example/jobs", Find<Shared.Controls.VideoEnabledWebView>(Shared.Resource.Id.video_web_view).Url);
		}

		[Fact]
		public void TermsOfUseClosedBeforeAcceptingGoesToTheBackgroundAndIsRefused()
		{
			var viewModel = Show<TermsOfUseViewModel>();
			var view = Assert.IsType<Shared.Views.TermsOfUseView>(ActivityHost.Current);

			// Closing without accepting must both destroy the view and drop its view model from
			// the presenter's stack; the two asserts check each in turn.
			view.Close();
			Assert.Equal(ConsortiumViewState.Destroyed, view.ViewState);
			Assert.DoesNotContain(viewModel, _presenter.ViewModels);
		}

		[Fact]
		public void CredentialsPopupSubmitsWhatWasTyped()
		{
			var viewModel = Show<UserCredentialsPopupViewModel>();
			// Setting Text goes through the view's binding, so the typed name should already be in
			// the view model before the submit tap.
			Find<EditText>(Shared.Resource.Id.username).Text = "alice";
			Find<EditText>(Shared.Resource.Id.password).Text = "Password1";

			Assert.Equal("alice", viewModel.Username);
			Find<Button>(Shared.Resource.Id.submitButton).PerformClick();
			Assert.DoesNotContain(viewModel, _presenter.ViewModels);
		}

		[Fact]
		public void DatePickerShowsTheInitialDateAndTakesAPickedOne()
		{
			var viewModel = Show<WFMDatePickerViewModel>(new { initialDate = new DateTime(2024, 3, 5) });
			var picker = Find<DatePicker>(Shared.Resource.Id.datePicker);

			Assert.Equal(new DateTime(2024, 3, 5), picker.DateTime);
			// Android's UpdateDate takes a zero-based month, so 3 here means April, which is why
			// the expected Date has month 4. The initial date, read back through DateTime above,
			// uses the usual one-based month.
			picker.UpdateDate(2024, 3, 9);
			Assert.Equal(new DateTime(2024, 4, 9), viewModel.Date);
		}

		[Fact]
		public void SwapRequestShowsBothShiftsAndOffersTheRequesterCancelOnly()
		{
			// IsMine marks the request as the current user's own, and that is what makes the view
			// show Cancel and hide Approve below.
			var request = new SwapShiftRequest { IsMine = true, EmployeeName = "Bob Baker", RequestedStatus = RequestStatus.New,
				OriginalShift = new PELDAVIKRequestShiftSwapScheduleDetail { Date = new DateTime(2024, 3, 4), ShiftStart = new DateTime(2024, 3, 4, 9, 0, 0), ShiftEnd = new DateTime(2024, 3, 4, 17, 0, 0), JobNames = "Cashier" },
				RequestedShift = new PELDAVIKRequestShiftSwapScheduleDetail { Date = new DateTime(2024, 3, 6), ShiftStart = new DateTime(2024, 3, 6, 10, 0, 0), ShiftEnd = new DateTime(2024, 3, 6, 18, 0, 0), JobNames = "Cook" } };
			Show<ESSViewModels.SwapShiftRequestViewModel>(new { swapRequest = request });

			string Text(int id) => Find<TextView>(id).Text;
			// Dates come out in the culture's short date pattern ("d"), and times as start and end
			// joined by " - ", so a 9 to 17 shift shows as 09:00 - 17:00.
			Assert.Equal(new[] { new DateTime(2024, 3, 4).ToString("d"), "09:00 - 17:00", "Cashier" }, new[] { Text(ESS.Resource.Id.swapOriginalDate), Text(ESS.Resource.Id.swapOriginalTime), Text(ESS.Resource.Id.swapOriginalJob) });
			Assert.Equal(new[] { "Bob Baker", new DateTime(2024, 3, 6).ToString("d"), "10:00 - 18:00", "Cook" }, new[] { Text(ESS.Resource.Id.swapEmployee), Text(ESS.Resource.Id.swapRequestedDate), Text(ESS.Resource.Id.swapRequestedTime), Text(ESS.Resource.Id.swapRequestedJob) });
			Assert.Equal(ViewStates.Visible, Find<Button>(ESS.Resource.Id.cancelButton).Visibility);
			Assert.Equal(ViewStates.Gone, Find<Button>(ESS.Resource.Id.approveButton).Visibility);
		}

		[Fact]
		public async Task ShiftPickupListsTheDaysOpenShiftsAndATapAsksToPickItUp()
		{
			using var server = await SignIn();
			var viewModel = Show<ESSViewModels.ShiftPickupListViewModel>();
			// Items is replaced only after the first load has ended, so the load's own result
			// cannot overwrite the single test shift.
			await Until(() => !viewModel.Loading);
			var start = DateTime.Today.AddHours(9);
			viewModel.Items = new[] { new AvailableShift { ShiftID = "7", Start = start, End = start.AddHours(4), JobNames = "Cashier" } };

			var list = Find<CollectionControl>(ESS.Resource.Id.scheduleTable);
			// GetView(0, null, list) builds a fresh row for the first item, without depending on
			// rows already laid out.
			Assert.Equal("Cashier", list.ItemAdapter.GetView(0, null, list).FindViewById<TextView>(ESS.Resource.Id.job).Text);
			var times = TinyIoCContainer.Current.Resolve<CalnoTec.Core.ITimeFormatService>();
			Assert.Equal(times.FormatTime(start) + " - " + times.FormatTime(start.AddHours(4)), list.ItemAdapter.GetView(0, null, list).FindViewById<TextView>(Shared.Resource.Id.time).Text);
			// Dialogs left from earlier tests are cleared, so the single dialog expected
			// afterwards can only be the one the tap opened.
			Android.App.Dialog.Showing.Clear();
			list.PerformItemClick(null, 0, 0);
			Assert.Single(Android.App.Dialog.Showing);
		}

		[Fact]
		public async Task AvailabilityRequestsAndAddScreensShowTheirData()
		{
			using var server = await SignIn();
			var requests = Show<ESSViewModels.EmployeeScheduleRequirementsRequestsViewModel>();
			await Until(() => !requests.Loading);
			var start = DateTime.Today.AddDays(7);
			requests.Requests = new System.Collections.Generic.List<EmployeeAvailabilityRequestData> { new EmployeeAvailabilityRequestData { StartDate = start } };
			Assert.Equal(1, Rows(ESS.Resource.Id.requestsTable));
			var table = Find<CollectionControl>(ESS.Resource.Id.requestsTable);
			// The start cell's text is compared with the app's own date converter, so the check
			// holds whatever the culture's date format.
			Assert.Equal(new CalnoTec.Core.Converters.StringFromDateTimeConverter().ConvertValue(start, null), table.ItemAdapter.GetView(0, null, table).FindViewById<TextView>(ESS.Resource.Id.start).Text);

			var add = Show<ESSViewModels.EmployeeScheduleRequirementsAddViewModel>();
			add.EndDateIsDisabled = true;
			// A disabled end date is shown by dimming the end controls to 0.35 alpha, not by
			// hiding them.
			Assert.Equal(0.35f, Find<RelativeLayout>(ESS.Resource.Id.endcontrollayout).Alpha);
			var week = new EmployeeAvailabilityRequestWeek { WeekId = 1 };
			Show<ESSViewModels.EmployeeScheduleRequirementsAddWeekDetailViewModel>(new { weekData = week });
			// The week passed as weekData must reach the week control, checked through its WeekId.
			Assert.Equal(1, Find<Shared.Controls.EmployeeScheduleRequirementsWeekControl>(ESS.Resource.Id.weekDetailControl).Request.WeekId);
		}

		[Fact]
		public async Task WhoElseIsWorkingListsTheColleaguesOnTheShift()
		{
			using var server = await SignIn();
			Show<ESSViewModels.WhoElseIsWorkingViewModel>(new { shift = new ScheduleEvent { Start = DateTime.Today.AddHours(9), End = DateTime.Today.AddHours(17) } });

			var table = Find<CollectionControl>(ESS.Resource.Id.scheduleTable);
			// The colleagues come from the server, so the wait is for at least one row; Items may
			// still be null before then, hence the null-conditional.
			await Until(() => table.Items?.Count > 0);
			// Builds every row once, and the assertion fails if any row throws while it is bound.
			Assert.All(Enumerable.Range(0, table.ItemAdapter.Count), i => table.ItemAdapter.GetView(i, null, table));
			// Row 0 is expected to be a section header titled with the localized
			// whoelseisworking_title string.
			Assert.Equal(TinyIoCContainer.Current.Resolve<IStringService>().Get("whoelseisworking_title"), table.ItemAdapter.GetView(0, null, table).FindViewById<TextView>(Shared.Resource.Id.sectionTitle).Text);
		}
	}
}
