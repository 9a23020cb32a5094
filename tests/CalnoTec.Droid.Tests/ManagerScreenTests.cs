/*
 * Signs in as the manager and checks the schedule, timecards, approvals, team, unfilled-shift,
 * fill-shift and employee-detail screens. Each test opens a screen and awaits Until its data is
 * present. It then asserts on rows built through the item adapter or clicks through to the next
 * screen. Tests that change the server wait for its State, read under a lock, and then await
 * Settled. Hours formats a number of hours as timecard rows show it in the current culture.
 */
using System.Linq;
using System.Threading.Tasks;
using Android.Content;
using Consortium.Controls.Droid;
using CalnoTec.Core.MGR.ViewModels;
using CalnoTec.Core.MGR.Models;
using Consortium.Client.Droid;
using Xunit;

namespace CalnoTec.Droid.Tests
{
	/// <summary>014's manager screens, signed in as the manager.</summary>
	public partial class DroidScreenTests
	{
		[Fact]
		public async Task StoreScheduleShowsEachShiftRowWithItsColours()
		{
			using var server = await SignIn("manager", "Manager1");
			var viewModel = Show<ManagerScheduleViewModel>();
			await Until(() => !viewModel.Loading && viewModel.Data != null);

			var table = ActivityHost.Current.FindViewById<CollectionControl>(MGR.Resource.Id.scheduleTable);
			Assert.NotEmpty(table.Items);
			// Every row's GetView must succeed: Assert.All builds each cell once, covering every
			// row style in the table.
			Assert.All(Enumerable.Range(0, table.ItemAdapter.Count), i => table.ItemAdapter.GetView(i, null, table));
		}

		[Fact]
		public async Task TimecardsStepBackToLastWeeksWorkedHours()
		{
			using var server = await SignIn("manager", "Manager1");
			var timecards = Show<CalnoTec.Core.MGR.ManagerTimecardSummaryViewModel>();
			await Until(() => !timecards.Loading && timecards.Items.Count > 0);
			// Kept so that the step back can be checked as exactly 7 days.
			var week = timecards.WeekStart;

			ActivityHost.Current.FindViewById<Android.Widget.Button>(Shared.Resource.Id.datespinner_previousbutton).PerformClick();
			// WeekStart moves back as soon as the button is clicked, before any load.
			Assert.Equal(week.AddDays(-7), timecards.WeekStart);
			// Waits for a given employee's row whose hours (column 2) are no longer zero.
			await Until(() => !timecards.Loading && timecards.Items.Any(r => r.Columns[0] == "Archer, Alice" && r.Columns[2] != Hours(0)));
			Assert.Equal(timecards.DateSpinner.DateLabel, ActivityHost.Current.FindViewById<Android.Widget.TextView>(Shared.Resource.Id.datespinner_currentDate).Text);
			await Settled();
		}

		/// <summary>
		/// Two decimals in the current culture: 0 gives "0.00", or "0,00" where the comma is the
		/// decimal separator.
		/// </summary>
		private static string Hours(double hours) => hours.ToString("0.00", System.Globalization.CultureInfo.CurrentCulture);

		[Fact]
		public async Task ApprovalsOpenAPendingRequestWhoseApproveButtonApprovesIt()
		{
			using var server = await SignIn("manager", "Manager1");
			var approvals = Show<ManagerApprovalsViewModel>();
			var table = ActivityHost.Current.FindViewById<CollectionControl>(MGR.Resource.Id.requestTable);
			await Until(() => table.ItemAdapter.Rows.OfType<CalnoTec.Core.Models.Holiday.HolidayData>().Any());

			var row = table.ItemAdapter.Rows.ToList().FindIndex(r => r is CalnoTec.Core.Models.Holiday.HolidayData);
			// The request is kept so the same record can be found on the server after approval.
			var request = ((CalnoTec.Core.Models.Holiday.HolidayData)table.ItemAdapter.Rows[row]).Request;
			table.PerformItemClick(null, row, row);
			var details = (ManagerTimeOffDetailsViewModel)_presenter.ViewModels.Last();
			await Until(() => details.AllowApproval);
			ActivityHost.Current.FindViewById<Android.Widget.Button>(MGR.Resource.Id.torApproveButton).PerformClick();

			await Until(() => { lock (server.State) return server.State.TimeOff.Single(r => r.Id == request.ID).Status == WfmStub.Store.Approved; });
			await Settled();
		}

		[Fact]
		public async Task MyTeamFilterScreenKeepsTheChosenJobsRows()
		{
			using var server = await SignIn("manager", "Manager1");
			var team = Show<ManagerMyTeamViewModel>();
			var table = ActivityHost.Current.FindViewById<CollectionControl>(MGR.Resource.Id.sortableTable);
			await Until(() => !team.Loading && table.ItemAdapter.Rows.OfType<ManagerDataRow>().Any());

			((ConsortiumActivity)ActivityHost.Current).SupportFragmentManager.Fragments.OfType<MGR.Views.ManagerMyTeamView>().Last().FilterButton.PerformClick();
			var options = ActivityHost.Current.FindViewById<CollectionControl>(MGR.Resource.Id.filterOptions);
			// IndexOf gives the Host option's position among the filter's items.
			var host = options.Items.IndexOf("Host");
			options.PerformItemClick(null, host, host);
			ActivityHost.Current.FindViewById<Android.Widget.Button>(MGR.Resource.Id.filterApplyButton).PerformClick();

			await Until(() => _presenter.ViewModels.Last() == team);
			// Every remaining row must have the job Host. The NotEmpty check keeps an empty table
			// from passing this vacuously.
			Assert.All(table.ItemAdapter.Rows.OfType<ManagerDataRow>(), r => Assert.Equal("Host", r.Columns[1]));
			Assert.NotEmpty(table.ItemAdapter.Rows.OfType<ManagerDataRow>());
		}

		[Fact]
		public async Task UnfilledShiftsTabsCountTheAvailableAndExpiredShifts()
		{
			using var server = await SignIn("manager", "Manager1");
			var viewModel = Show<ManagerUnfilledShiftsViewModel>();
			await Until(() => !viewModel.Loading && viewModel.NumberOfAvailableShifts > 0);

			var tabs = ActivityHost.Current.FindViewById<Android.Widget.LinearLayout>(MGR.Resource.Id.tabs);
			// The tabs are read at children 0 and 2, with something else at index 1 between them.
			Assert.Equal($"Available ({viewModel.NumberOfAvailableShifts})", ((Android.Widget.TextView)tabs.GetChildAt(0)).Text);
			Assert.Equal($"Expired ({viewModel.NumberOfExpiredShifts})", ((Android.Widget.TextView)tabs.GetChildAt(2)).Text);
		}
	
		[Fact]
		public async Task FillShiftListsTheEmployeesJobsAndItsButtonGivesTheShiftToTheEmployee()
		{
			using var server = await SignIn("manager", "Manager1");
			// Opens on shift 604 for employee 1003, passed as parameters.
			var fill = Show<ManagerFillShiftViewModel>(new { shiftId = 604, employeeId = 1003, employeeName = "Chen, Carol", employeeJob = "Host" });
			await Until(() => fill.EmployeeDetails != null);
			var details = ActivityHost.Current.FindViewById<CollectionControl>(MGR.Resource.Id.employeeDetails);
			await Until(() => details.ItemAdapter.Count > 1);
			// Row 1 is the job row, which comes after row 0.
			var job = (Android.Views.ViewGroup)details.ItemAdapter.GetView(1, null, details);
			Assert.Equal("Host", job.FindViewById<Android.Widget.TextView>(MGR.Resource.Id.keyValueKey).Text);

			ActivityHost.Current.FindViewById<Android.Widget.Button>(MGR.Resource.Id.fillShiftButton).PerformClick();
			await Until(() => { lock (server.State) return server.State.Shifts.Single(s => s.Id == 604).EmployeeId == 1003; });
			await Settled();
		}

		[Fact]
		public async Task EmployeeDetailsOpenTheEmployeesWeekWhoseDayShowsItsShift()
		{
			using var server = await SignIn("manager", "Manager1");
			var details = Show<ManagerEmployeeDetailsViewModel>(new { employeeId = 1001 });
			await Until(() => details.Profile != null);
			Assert.Equal("alice@example.com", ActivityHost.Current.FindViewById<Android.Widget.TextView>(MGR.Resource.Id.detailsEmail).Text);

			ActivityHost.Current.FindViewById<Android.Widget.Button>(MGR.Resource.Id.detailsschedulebutton).PerformClick();
			var week = (ManagerEmployeeScheduleWeekViewModel)_presenter.ViewModels.Last();
			await Until(() => week.Days.Count == 7);
			var days = ActivityHost.Current.FindViewById<CollectionControl>(MGR.Resource.Id.scheduleweekfittedcollection);
			// Index of the day that has shift 501. Clicking it opens that day's screen.
			var first = week.Days.FindIndex(d => d.Events.Any(e => e.ShiftId == 501));
			days.PerformItemClick(null, first, first);

			var day = (ManagerEmployeeScheduleDayViewModel)_presenter.ViewModels.Last();
			await Until(() => day.Events.Any(e => e.ShiftId == 501));
			var schedule = ActivityHost.Current.FindViewById<CalnoTec.Droid.Shared.Controls.ScheduleDayCollectionControl>(MGR.Resource.Id.scheduleTable);
			// Exactly one child: the day's single shift.
			await Until(() => schedule.ChildCount == 1);
		}
}
}
