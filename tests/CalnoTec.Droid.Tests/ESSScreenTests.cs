/*
 * Drives the employee screens against the server that SignIn returns, whose State the tests read
 * and seed only under a lock on it. Each test shows a screen and awaits Until on view-model or
 * adapter conditions before reading rows. It then taps buttons, rows, pickers and dialogs as a
 * user would, and checks either the rendered text or what the server stored. Tests that leave
 * requests behind end by awaiting Settled. Fragment reads the top fragment of the current activity
 * and fails the test when it is not the expected view type.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Android.Content;
using Android.Widget;
using Consortium.Client.Droid;
using Consortium.Controls.Droid;
using CalnoTec.Core.Models.Schedule;
using Xunit;
using ESSViewModels = CalnoTec.Core.ESS.ViewModels;

namespace CalnoTec.Droid.Tests
{
	/// <summary>013's employee screens, signed in to the server replacement.</summary>
	public partial class DroidScreenTests
	{
		/// <summary>
		/// Assert.IsType both checks and casts, so a wrong screen on top fails here rather than
		/// later as a null.
		/// </summary>
		private T Fragment<T>() => Assert.IsType<T>(((ConsortiumActivity)ActivityHost.Current).SupportFragmentManager.Fragments.Last());

		[Fact]
		public async Task ScheduleWeekOpensOnTheWeekAndShowsEachDay()
		{
			using var server = await SignIn();
			var viewModel = Show<ESSViewModels.ScheduleWeekViewModel>();
			// Waits for the first load so that CurrentDate is the week the screen settled on.
			await Until(() => !viewModel.Loading);
			var week = viewModel.DateSpinner.CurrentDate;

			// The spinner steps a whole week: NextDate is CurrentDate plus 7 days.
			Assert.Equal(week.AddDays(7), viewModel.DateSpinner.NextDate);
			// The two days set here replace the loaded ones, and the table must follow the
			// property, so it shows exactly 2 rows.
			viewModel.Days = new[] { new BaseScheduleDay { Date = week }, new BaseScheduleDay { Date = week.AddDays(1) } };
			var table = ActivityHost.Current.FindViewById<CollectionControl>(ESS.Resource.Id.scheduleweekfittedcollection);
			Assert.Equal(2, table.Items.Count);
			// GetView with no recycled view builds cell 1, the second day. Its date text uses the
			// current culture's short date pattern "d".
			var cell = table.ItemAdapter.GetView(1, null, table);
			Assert.Equal(week.AddDays(1).ToString("d"), cell.FindViewById<TextView>(Shared.Resource.Id.datetext).Text);
		}

		[Fact]
		public async Task ProfileShowsItsEntriesAndTheEditorSavesATypedPhoneNumber()
		{
			using var server = await SignIn();
			var viewModel = Show<ESSViewModels.MyProfileViewModel>();
			var table = ActivityHost.Current.FindViewById<CollectionControl>(ESS.Resource.Id.profiletable);
			// Rows appear only after the profile has loaded from the server.
			await Until(() => table.ItemAdapter.Count > 0);

			// The sections' entries are the rows, each with its name and value.
			var entry = (CalnoTec.Core.ESS.Models.MyProfileEntry)viewModel.Items[0].Items[0];
			var cell = table.ItemAdapter.GetView(0, null, table);
			Assert.Equal(entry.Name, cell.FindViewById<TextView>(Shared.Resource.Id.title).Text);
			Assert.Equal(entry.Value, cell.FindViewById<TextView>(ESS.Resource.Id.text_edit).Text);
			Fragment<ESS.Views.MyProfileView>().EditButton.PerformClick();
			var editor = Assert.IsType<ESSViewModels.MyProfileEditViewModel>(_presenter.ViewModels.Last());

			// As a finger and the keyboard do: the phone's field takes the focus, then the new number.
			var rows = Fragment<ESS.Views.MyProfileEditView>().View.FindViewById<CollectionControl>(ESS.Resource.Id.profiletable);
			// The row is found by its field rather than by position. FindIndex gives -1 if there
			// is no cell-phone row, and the next line then fails.
			var phoneRow = rows.ItemAdapter.Rows.ToList().FindIndex(r => (r as CalnoTec.Core.ESS.Models.MyProfileEntry)?.Field == CalnoTec.Core.ESS.Models.MyProfileField.CellPhone);
			// Taken from the attached child views rather than from a fresh GetView, so the text
			// goes into the field the screen actually shows.
			var phone = ((Android.Views.ViewGroup)rows.GetChildAt(phoneRow)).FindViewById<EditText>(ESS.Resource.Id.text_edit);
			phone.RequestFocus();
			phone.Text = "555-0199";
			ActivityHost.Current.FindViewById<Button>(ESS.Resource.Id.saveButton).PerformClick();

			// The editor leaves the presenter's stack once saving finishes, and only then is the
			// stored profile read.
			await Until(() => !_presenter.ViewModels.Contains(editor));
			lock (server.State)
				Assert.Equal("555-0199", (string)server.State.Employee(1001)["profile"]["CellPhone"]);
			await Settled();
		}

		[Fact]
		public async Task ClockingInFromMyPunchesAtTheClockStoresThePunch()
		{
			using var server = await SignIn();
			((Geolocator.Plugin.DeviceGeolocator)Geolocator.Plugin.CrossGeolocator.Current).Position = new Geolocator.Plugin.Abstractions.Position { Latitude = 39.7817, Longitude = -89.6501 };
			// Shown only after the geolocator has been given a fixed position, so the punch made
			// below reads that position.
			var punches = Show<ESSViewModels.MyPunchesViewModel>();
			// The tap needs the clock state, loaded after the day, and no fetch running.
			await Until(() => punches.CurrentClockState != null && !punches.PunchesBeingFetched);

			// Tapping this text opens the create-punch screen. The next wait holds until that
			// screen is the last view model.
			ActivityHost.Current.FindViewById<TextView>(ESS.Resource.Id.createClockingText).PerformClick();
			await Until(() => _presenter.ViewModels.Last() is ESSViewModels.CreatePunchViewModel);
			var clockIn = Fragment<ESS.Views.CreatePunchView>().View.FindViewById<Button>(ESS.Resource.Id.shiftStartButton);
			clockIn.PerformClick();
			// The clock-in button asks for confirmation in a dialog titled with the button's own
			// text. The wait finds that dialog among those showing.
			await Until(() => Android.App.Dialog.Showing.LastOrDefault()?.Title == clockIn.Text);
			// Confirming with Positive is what sends the punch.
			Android.App.Dialog.Showing.Last().PerformButtonClick(Android.App.DialogButtonType.Positive);

			// Being back on the punches screen means the create screen has closed after the punch.
			await Until(() => _presenter.ViewModels.Last() == punches);
			lock (server.State)
				Assert.Equal("START_SHIFT", server.State.Punches.Last().Function);
			// The screen fetches again after the return, and waiting for that fetch keeps it from
			// running into the next test.
			await Until(() => !punches.PunchesBeingFetched);
			await Settled();
		}

		[Fact]
		public async Task TimeOffFormTakesTypeAndDatesFromItsPickersSubmitsTheRequestAndStaysForTheNext()
		{
			using var server = await SignIn();
			var form = Show<ESSViewModels.RaiseHolidayRequestViewModel>();
			await Until(() => form.AccrualTypes != null);
			// Finds a view by id in the current activity and clicks it. A missing id returns null,
			// and the click then throws.
			void Tap(int id) => ActivityHost.Current.FindViewById<Android.Views.View>(id).PerformClick();

			Tap(ESS.Resource.Id.typeButton);
			// Picks the second accrual type (index 1), which is what the type button must show
			// afterwards.
			ActivityHost.Current.FindViewById<CollectionControl>(Shared.Resource.Id.picker).PerformItemClick(null, 1, 1);
			Tap(Shared.Resource.Id.done_button);
			// Both date pickers are accepted with their defaults. The later wait for a request
			// starting tomorrow shows that the from date defaults to the next day.
			Tap(ESS.Resource.Id.fromDateButton);
			Tap(Shared.Resource.Id.done_button);
			Tap(ESS.Resource.Id.toDateButton);
			Tap(Shared.Resource.Id.done_button);
			Assert.Equal(form.AccrualTypes[1].Name, ActivityHost.Current.FindViewById<Button>(ESS.Resource.Id.typeButton).Text);
			Tap(ESS.Resource.Id.raiseButton);

			// The default from date is tomorrow, so the stored request is found by that start.
			var tomorrow = DateTime.Today.AddDays(1);
			await Until(() => { lock (server.State) return server.State.TimeOff.Any(r => r.Start == tomorrow); });
			// Shown as the drawer shows it (for no shift's date), the form says the request was sent and is empty again.
			await Until(() => form.FromDate == null && !form.Loading);
			Assert.Same(form, _presenter.ViewModels.Last());
			// Toast.Shown is read under its own lock, as the server state is.
			lock (Toast.Shown)
				Assert.Contains(TinyIoC.TinyIoCContainer.Current.Resolve<Consortium.Client.Core.IStringService>().Get("raiserequest_sent"), Toast.Shown);
			// A null button text counts as empty, so the reset type button passes either way.
			Assert.Equal(string.Empty, ActivityHost.Current.FindViewById<Button>(ESS.Resource.Id.typeButton).Text ?? string.Empty);
		}

		[Fact]
		public async Task MyShiftSwapsListsASubmittedSwapAndItsScreenCancelsIt()
		{
			using var server = await SignIn();
			// The swap is submitted through the service rather than the screen, so the list must
			// show one that already exists. 503 and 505 are shift ids from the server's seed.
			Assert.True((await TinyIoC.TinyIoCContainer.Current.Resolve<CalnoTec.Core.ESS.Services.ISwapShiftService>().SubmitShiftSwap(503, 505)).Success);
			var swaps = Show<ESSViewModels.MyShiftSwapsViewModel>();
			var table = ActivityHost.Current.FindViewById<CollectionControl>(ESS.Resource.Id.swapsTable);
			// Rows can include entries whose SwapID is 0, so the wait is for a stored swap.
			await Until(() => table.ItemAdapter.Rows.OfType<CalnoTec.Core.ESS.Models.SwapShiftRequest>().Any(r => r.SwapID != 0));

			// The null-conditional makes rows that are not swaps compare false, so FindIndex lands
			// on the first real swap.
			var row = table.ItemAdapter.Rows.ToList().FindIndex(r => (r as CalnoTec.Core.ESS.Models.SwapShiftRequest)?.SwapID > 0);
			table.PerformItemClick(null, row, row);
			// Cancelling from the swap's own screen sends the change and returns to the list.
			Fragment<ESS.Views.SwapShiftRequestView>().View.FindViewById<Button>(ESS.Resource.Id.cancelButton).PerformClick();
			await Until(() => _presenter.ViewModels.Last() == swaps);
			lock (server.State)
				Assert.Equal("SenderCanceled", server.State.Swaps.Single().Status);
			await Settled();
		}

		[Fact]
		public async Task MyShiftSwapsListsADeclinedACancelledAndAManagerDeniedSwapWithTheirStatus()
		{
			using var server = await SignIn();
			lock (server.State)
			{
				// Three swaps by employee 1001 in three end states are added before the list
				// loads, so one fetch returns all of them.
				server.State.Swaps.Add(new WfmStub.SwapRec { Id = 9001, SwapperId = 1001, SwapperShift = 503, SwappeeId = 1002, SwappeeShift = 505, Status = "RecipientDenied" });
				server.State.Swaps.Add(new WfmStub.SwapRec { Id = 9002, SwapperId = 1001, SwapperShift = 502, SwappeeId = 1003, SwappeeShift = 506, Status = "SenderCanceled" });
				server.State.Swaps.Add(new WfmStub.SwapRec { Id = 9003, SwapperId = 1001, SwapperShift = 508, SwappeeId = 1003, SwappeeShift = 507, Status = "Denied" });
			}
			Show<ESSViewModels.MyShiftSwapsViewModel>();
			var table = ActivityHost.Current.FindViewById<CollectionControl>(ESS.Resource.Id.swapsTable);
			// Exactly 3 rows with a real SwapID: the seeded swaps.
			await Until(() => table.ItemAdapter.Rows.OfType<CalnoTec.Core.ESS.Models.SwapShiftRequest>().Count(r => r.SwapID != 0) == 3);
			// Status runs the converter on the row's model instead of reading a cell's text.
			string Status(int id) => (string)new ESS.Converters.ShiftSwapStatusToStringConverter().ConvertValue(table.ItemAdapter.Rows.OfType<CalnoTec.Core.ESS.Models.SwapShiftRequest>().Single(r => r.SwapID == id), null);
			// RecipientDenied reads as declined by the other employee, named from the seed.
			// SenderCanceled reads as Deleted, and Denied as denied by the manager.
			Assert.Equal("Declined by Bob Baker", Status(9001));
			Assert.Equal("Deleted", Status(9002));
			Assert.Equal("Denied by manager", Status(9003));
			await Settled();
		}

		[Fact]
		public async Task AvailabilityRequestFromMyAvailabilityTakesAChangedDayAndIsListed()
		{
			using var server = await SignIn();
			var availability = Show<ESSViewModels.EmployeeScheduleRequirementsViewModel>();
			// Weeks?.Count > 0 is false while Weeks is null, so the wait also covers the load.
			await Until(() => availability.Weeks?.Count > 0);
			void Tap(int id) => ActivityHost.Current.FindViewById<Android.Views.View>(id).PerformClick();
			// Adding opens the add screen on top, checked as the last view model.
			Tap(ESS.Resource.Id.addRequestButton);
			var request = Assert.IsType<ESSViewModels.EmployeeScheduleRequirementsAddViewModel>(_presenter.ViewModels.Last());

			// Wednesday (all day now) gets a span, then its times through the time picker, and the request a start.
			Android.Views.View Row(int offset)
			{
				// The day rows live in the third child (index 2) of the week detail control. It is
				// looked up again on each call because rows change as spans are added.
				var days = (CollectionControl)Fragment<ESS.Views.EmployeeScheduleRequirementsAddView>().View.FindViewById<Android.Views.ViewGroup>(ESS.Resource.Id.weekDetailControl).GetChildAt(2);
				// Offset 0 is Wednesday's own row and offset 1 is the row just below it, where the
				// added span appears.
				return days.GetChildAt(days.ItemAdapter.Rows.ToList().FindIndex(r => (r as CalnoTec.Core.Models.Availability.EmployeeAvailabilityRequestDayRowDetailSection)?.Day == DayOfWeek.Wednesday) + offset);
			}
			Row(0).FindViewById(ESS.Resource.Id.addIcon).PerformClick();
			Row(1).FindViewById(ESS.Resource.Id.fromDateFrame).PerformClick();
			// Only Hour is set, so the expected 10:00:00 depends on the picker's minute staying at
			// 0.
			ActivityHost.Current.FindViewById<TimePicker>(Shared.Resource.Id.timepicker).Hour = 10;
			Tap(Shared.Resource.Id.done_button);
			Row(1).FindViewById(ESS.Resource.Id.toDateFrame).PerformClick();
			ActivityHost.Current.FindViewById<TimePicker>(Shared.Resource.Id.timepicker).Hour = 16;
			Tap(Shared.Resource.Id.done_button);
			// A week from today becomes the request's start.
			var start = DateTime.Today.AddDays(7);
			Tap(ESS.Resource.Id.fromDateButton);
			// DatePicker months are zero-based, hence Month - 1: a start in March passes 2.
			ActivityHost.Current.FindViewById<DatePicker>(Shared.Resource.Id.datePicker).UpdateDate(start.Year, start.Month - 1, start.Day);
			Tap(Shared.Resource.Id.done_button);
			Tap(Shared.Resource.Id.submitButton);

			// The add screen closing marks the submit as done.
			await Until(() => !_presenter.ViewModels.Contains(request));
			lock (server.State)
			{
				var stored = server.State.AvailabilityRequests.Single();
				// The store keeps dates as strings, so the start is parsed back before it is
				// compared with the chosen date.
				Assert.Equal(start, WfmStub.Store.ParseDate((string)stored["StartDate"]));
				// DayOfWeek 3 is Wednesday, matching System.DayOfWeek, where Sunday is 0.
				var wednesday = stored["AvailabilityRequestRange"].AsArray().Single(r => (int)r["DayOfWeek"] == 3);
				// Both offsets are compared as one tuple, built from the picked hours 10 and 16.
				Assert.Equal(("10:00:00", "16:00:00"), ((string)wednesday["StartOffset"], (string)wednesday["EndOffset"]));
			}

			Fragment<ESS.Views.EmployeeScheduleRequirementsView>().RequestsButton.PerformClick();
			var requests = ActivityHost.Current.FindViewById<CollectionControl>(ESS.Resource.Id.requestsTable);
			await Until(() => requests.ItemAdapter.Count == 1);
			var row = requests.ItemAdapter.GetView(0, null, requests);
			// The request has no end date, so its end text is empty and its status reads as
			// awaiting approval.
			Assert.Equal("", row.FindViewById<TextView>(ESS.Resource.Id.end).Text);
			Assert.Equal("Awaiting approval", row.FindViewById<TextView>(ESS.Resource.Id.emptyText).Text);
		}

		[Fact]
		public async Task MyAvailabilityShowsAllDayAndUnavailableDays()
		{
			using var server = await SignIn();
			var availability = Show<ESSViewModels.EmployeeScheduleRequirementsViewModel>();
			await Until(() => availability.Weeks?.Count > 0);
			// Texts walks the view tree depth first and returns the text of every view with the
			// given id, the view itself before its children. A view that is not a group ends the
			// recursion.
			System.Collections.Generic.IEnumerable<string> Texts(Android.Views.View view, int id) =>
				(view.Id == id ? new[] { ((TextView)view).Text } : new string[0]).Concat(view is Android.Views.ViewGroup group ? Enumerable.Range(0, group.ChildCount).SelectMany(i => Texts(group.GetChildAt(i), id)) : new string[0]);
			var root = Fragment<ESS.Views.EmployeeScheduleRequirementsView>().View;
			// The wait lets the rows render. The seeded availability then shows two all-day days
			// and two unavailable ones.
			await Until(() => Texts(root, Shared.Resource.Id.timespanText).Count(t => t == "All day") == 2);
			Assert.Equal(2, Texts(root, Shared.Resource.Id.emptyText).Count(t => t == "Unavailable"));
			await Settled();
		}

		[Fact]
		public async Task PunchesShowEachShiftsTimes()
		{
			using var server = await SignIn();
			var viewModel = Show<ESSViewModels.MyPunchesViewModel>();
			// The day's punch history and clock state load after the schedule; they finish before the test goes on.
			await Until(() => !viewModel.Loading && viewModel.CurrentClockState != null && !viewModel.PunchesBeingFetched);
			var start = DateTime.Today.AddHours(9);
			// One 8-hour shift from 09:00 replaces the loaded ones, so cell 0 is that shift.
			viewModel.ShiftEvents = new System.Collections.Generic.List<ScheduleEvent> { new ScheduleEvent { Start = start, End = start.AddHours(8) } };

			var table = ActivityHost.Current.FindViewById<CollectionControl>(ESS.Resource.Id.scheduleTable);
			var cell = table.ItemAdapter.GetView(0, null, table);
			// The expected text comes from the converter, so the check follows whatever time
			// format it produces.
			Assert.Equal(new CalnoTec.Core.Converters.NullableDateTimeToCustomTimeStringConverter().ConvertValue(start, null), cell.FindViewById<TextView>(ESS.Resource.Id.startText).Text);
		}

		[Fact]
		public async Task ScheduleWeekShowsEachDaysShiftsAndStepsBackToLastWeeksPunches()
		{
			using var server = await SignIn();
			var viewModel = Show<ESSViewModels.ScheduleWeekViewModel>();
			var week = viewModel.DateSpinner.CurrentDate;
			var table = ActivityHost.Current.FindViewById<CollectionControl>(ESS.Resource.Id.scheduleweekfittedcollection);
			// Text builds a fresh cell on each call. ?.Text gives null when the cell has no view
			// with that id.
			string Text(int day, int id) => table.ItemAdapter.GetView(day, null, table).FindViewById<TextView>(id)?.Text;
			// Seven rows, one for each day of the week, once both loads have finished.
			await Until(() => !viewModel.Loading && !viewModel.BackgroundLoading && table.ItemAdapter.Count == 7);
			// From the seed: day 0 has a Cashier shift and day 2 a Host shift.
			Assert.Equal("Cashier", Text(0, Shared.Resource.Id.job));
			Assert.Equal("Host", Text(2, Shared.Resource.Id.job));

			// Stepping back updates the label at once, before the earlier week loads.
			ActivityHost.Current.FindViewById<Button>(Shared.Resource.Id.datespinner_previousbutton).PerformClick();
			Assert.Equal(viewModel.DateSpinner.DateLabel, ActivityHost.Current.FindViewById<TextView>(Shared.Resource.Id.datespinner_currentDate).Text);
			// Days[0] at the week minus 7 days confirms that the previous week replaced the
			// current one.
			await Until(() => !viewModel.Loading && !viewModel.BackgroundLoading && viewModel.Days?[0].Date == week.AddDays(-7) && table.ItemAdapter.Count == 7);
			// Day 1 of last week holds the seed's punches, which must form exactly one group
			// showing its job.
			var punches = (Android.Views.ViewGroup)table.ItemAdapter.GetView(1, null, table).FindViewById(Shared.Resource.Id.punches);
			Assert.Equal(1, punches.ChildCount);
			Assert.Equal("Cashier", punches.FindViewById<TextView>(Shared.Resource.Id.job).Text);
		}

		[Fact]
		public async Task PunchesStepBackToADayAndListItsPunchesWithTheStatus()
		{
			using var server = await SignIn();
			var viewModel = Show<ESSViewModels.MyPunchesViewModel>();
			// The seed's punches are on the Tuesday of last week (weeks start on Monday).
			var today = DateTime.Today;
			// ((int)DayOfWeek + 6) % 7 is the number of days since Monday. For a Thursday, (4+6)%7
			// = 3, so last week's Tuesday is 3 + 6 = 9 days back.
			var tuesday = today.AddDays(-(((int)today.DayOfWeek + 6) % 7) - 6);
			// A day at a time, each once its punches have loaded, as a user steps.
			while (viewModel.CurrentDate > tuesday)
			{
				// Each tap waits until the current day's loads have finished.
				await Until(() => !viewModel.Loading && !viewModel.BackgroundLoading && viewModel.CurrentClockState != null && !viewModel.PunchesBeingFetched);
				ActivityHost.Current.FindViewById<Button>(Shared.Resource.Id.datespinner_previousbutton).PerformClick();
			}

			var table = ActivityHost.Current.FindViewById<CollectionControl>(ESS.Resource.Id.punchHistoryTable);
			// That day has four punches, and index 3, the last one listed, is the shift start.
			await Until(() => viewModel.FilteredPunchHistory?.Count == 4 && table.ItemAdapter.Count == 4);
			var cell = table.ItemAdapter.GetView(3, null, table);
			Assert.Equal("Shift start", cell.FindViewById<TextView>(ESS.Resource.Id.punchType).Text);
			Assert.Equal(viewModel.FilteredPunchHistory[3].TimeLabel, cell.FindViewById<TextView>(ESS.Resource.Id.punchTime).Text);
			// The status text must match the converter applied to CurrentStatus.
			Assert.Equal(new CalnoTec.Core.ESS.Converters.ClockingStatusToStringConverter().ConvertValue(viewModel.CurrentStatus, null), ActivityHost.Current.FindViewById<TextView>(ESS.Resource.Id.currentStatus).Text);
			await Until(() => !viewModel.PunchesBeingFetched);
			await Settled();
		}

		[Fact]
		public void AvailableShiftsPlaceholderRowShowsItsMessageAlone()
		{
			var viewModel = Show<ESSViewModels.ShiftPickupListViewModel>();
			// A shift with only EmptyString set is a placeholder row: its cell hides the start
			// time and shows just the message.
			viewModel.Items = new[] { new PELDAVIK.WFM.API.Models.AvailableShift { EmptyString = "none" } };

			var table = ActivityHost.Current.FindViewById<CollectionControl>(ESS.Resource.Id.scheduleTable);
			var cell = table.ItemAdapter.GetView(0, null, table);
			Assert.Equal(Android.Views.ViewStates.Gone, cell.FindViewById(ESS.Resource.Id.start).Visibility);
			Assert.Equal("none", cell.FindViewById<TextView>(ESS.Resource.Id.emptyText).Text);
		}

		[Fact]
		public void EachViewIdHasOneName()
		{
			// Collects the fields of every nested Resource.Id class in the assembly and groups
			// them by value. Each value must map to one distinct name, although the same name may
			// repeat across classes.
			var ids = typeof(Shared.Resource).Assembly.GetTypes().Where(t => t.Name == "Id" && t.DeclaringType?.Name == "Resource").SelectMany(t => t.GetFields()).GroupBy(f => (int)f.GetValue(null));
			Assert.All(ids, id => Assert.Single(id.Select(f => f.Name).Distinct()));
		}
	}
}
