/*
 * Runs manager screens inside ManagerShell against the stub server: team, schedule, time-off
 * approval and lists, pay summary, punch editing, unfilled shifts, employee details, the daily
 * overview, the weekly report, availability and punch exceptions. Each test opens view models
 * through the shell, waits with Until for their loads, and then checks either the view model or
 * the stub's stored state. Shown, Closed and Alerts collect the screens opened with their
 * parameters, the view models closed and the alerts raised. Dates are built from Week, the Monday
 * of the current week.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Consortium.Client.Core;
using CalnoTec.Core.MGR;
using CalnoTec.Core.MGR.Services.Abstract;
using CalnoTec.Core.MGR.ViewModels;
using TinyIoC;
using Xunit;

namespace CalnoTec.MGR.Tests
{
	[Collection("container")]
	public class ManagerJobTests
	{
		/// <summary>
		/// Steps back to Monday: on a Wednesday (3), (3 - 1 + 7) % 7 = 2 days back; on a Sunday
		/// (0), 6 days back to the Monday before.
		/// </summary>
		static DateTime Week => DateTime.Today.AddDays(-(((int)DateTime.Today.DayOfWeek - 1 + 7) % 7));

		[Fact]
		public async Task MyTeamListsTheSiteEmployees()
		{
			using var shell = new ManagerShell();
			var vm = shell.Open<ManagerMyTeamViewModel>();
			// The stub site has five employees; the search then leaves one row in the first
			// section.
			await ManagerShell.Until(() => vm.Items.Count == 5);
			vm.SearchText = "Arch";
			Assert.Equal("Archer, Alice", vm.Data[0].Data.Single().Columns[0]);
		}

		[Fact]
		public async Task ScheduleShowsTheDaysShifts()
		{
			using var shell = new ManagerShell();
			var vm = shell.Open<ManagerScheduleViewModel>();
			// The load started on open must finish first, so that it cannot overwrite the chosen
			// week's items.
			await ManagerShell.Until(() => !vm.Loading);
			vm.Date = Week;
			await ManagerShell.Until(() => vm.Items.Any(s => s.Employee.EmployeeID == 1001));
			// Coverage reads 0% for the chosen day with the stub's data.
			Assert.Equal("0%", vm.ScheduleCoverage);
		}

		[Fact]
		public async Task ScheduleNamesAShiftsJobThatIsNobodysPrimaryJob()
		{
			using var shell = new ManagerShell();
			// Assigns shift 602 to employee 1000 through the service before the screen opens, so
			// the schedule reads the change.
			Assert.True((await TinyIoCContainer.Current.Resolve<ISiteMgrService>().FillShift(602, 1000)).Success);
			var vm = shell.Open<ManagerScheduleViewModel>();
			await ManagerShell.Until(() => !vm.Loading);
			// Six days after Monday is the Sunday that holds shift 602.
			vm.Date = Week.AddDays(6);
			await ManagerShell.Until(() => vm.Items.Any(s => s.Employee.EmployeeID == 1000));
			// The second column carries the shift's job name, even though it is not that
			// employee's primary job.
			Assert.Equal("Cook", vm.Items.Single(s => s.Employee.EmployeeID == 1000).Columns[1]);
		}

		[Fact]
		public async Task ApprovingATimeOffRequestStoresTheDecisionAndASecondIsRefused()
		{
			using var shell = new ManagerShell();
			var list = shell.Open<ManagerApprovalsViewModel>();
			// The request must be listed before its detail screen opens.
			await ManagerShell.Until(() => list.Items.Any(r => r.Request.ID == 703));
			var vm = shell.Open<ManagerTimeOffDetailsViewModel>(new { employeeId = 1002, requestId = 703 });
			await ManagerShell.Until(() => vm.AllowApproval);
			await vm.Approve();
			// Approval closes the detail screen, and the stub stores status 0 for the request.
			Assert.Contains(vm, shell.Closed);
			Assert.Equal(0, shell.Server.State.TimeOff.Single(r => r.Id == 703).Status);
			// A second decision on the same request is refused: the screen stays as closed only
			// once and a single alert reports the request as already decided.
			await vm.Deny();
			Assert.Single(shell.Closed);
			Assert.Contains("already been decided", shell.Alerts.Single());
		}

		[Fact]
		public async Task DenyingATimeOffRequestStoresIt()
		{
			using var shell = new ManagerShell();
			var vm = shell.Open<ManagerTimeOffDetailsViewModel>(new { employeeId = 1002, requestId = 703 });
			await ManagerShell.Until(() => vm.AllowApproval);
			await vm.Deny();
			// Denial stores status 2.
			Assert.Equal(2, shell.Server.State.TimeOff.Single(r => r.Id == 703).Status);
		}

		[Fact]
		public async Task TimeOffListReadsWaitingDeniedAndCancelledRequests()
		{
			using var shell = new ManagerShell();
			var list = shell.Open<ManagerTimeOffViewModel>();
			await ManagerShell.Until(() => list.Items.Any(r => r.Request.ID == 703));
			Assert.Equal(PELDAVIK.WFM.API.RequestStatus.Pending, list.Items.Single(r => r.Request.ID == 703).Request.RequestStatus);
			var service = TinyIoCContainer.Current.Resolve<ISiteMgrService>();
			Assert.True((await service.DenyTimeOff(703, "No cover")).Success);
			Assert.True((await service.CancelTimeOff(701, "Plans changed")).Success);
			// The list is reloaded after the decisions made through the service, then read once
			// 703 has left Pending.
			list.Load();
			await ManagerShell.Until(() => list.Items.Single(r => r.Request.ID == 703).Request.RequestStatus != PELDAVIK.WFM.API.RequestStatus.Pending);
			// The deny maps to Rejected and the cancel to Cancelled, checked in the order 703,
			// then 701.
			Assert.Equal(new[] { PELDAVIK.WFM.API.RequestStatus.Rejected, PELDAVIK.WFM.API.RequestStatus.Cancelled }, new[] { 703, 701 }.Select(id => list.Items.Single(r => r.Request.ID == id).Request.RequestStatus));
		}

		[Fact]
		public async Task TimecardAndPaySummariesAddUpTheWeek()
		{
			using var shell = new ManagerShell();
			var vm = shell.Open<ManagerPaySummaryViewModel>();
			await ManagerShell.Until(() => !vm.Loading);
			// A new week loads, as the date spinner steps it.
			vm.WeekStart = Week.AddDays(-7);
			await ManagerShell.Until(() => vm.Items.Count == 3 && vm.Items[0].Columns[1] != "0.00");
			// The first row's hours are 17:01 less 09:02, that is 7.98.
			Assert.Equal((17.0 + 1 / 60.0 - 9 - 2 / 60.0).ToString("0.00"), vm.Items[0].Columns[1]);
		}

		[Fact]
		public async Task EditingPunchesMovesThePunchAndAnEndBeforeTheStartIsRefused()
		{
			using var shell = new ManagerShell();
			// Edits the first seeded START_SHIFT punch; its screen lists the start and end
			// punches.
			var start = shell.Server.State.Punches.First(p => p.Function == "START_SHIFT");
			var vm = shell.Open<ManagerEditPunchesViewModel>(new { punchedShiftId = start.Id });
			await ManagerShell.Until(() => vm.Punches.Count == 2 && vm.Punches[0].Actual.HasValue);
			vm.OnEditShift();
			// An end one hour before the start is refused: Save returns false and an alert is
			// raised.
			vm.SetPunchTime(vm.Punches[1], start.Time.AddHours(-1));
			Assert.False(await vm.Save());
			Assert.Single(shell.Alerts);
			// An end nine hours after the start is saved and moves the stored END_SHIFT punch.
			vm.SetPunchTime(vm.Punches[1], start.Time.AddHours(9));
			Assert.True(await vm.Save());
			Assert.Contains(shell.Server.State.Punches, p => p.Function == "END_SHIFT" && p.Time == start.Time.AddHours(9));
		}

		[Fact]
		public async Task EditingBothPunchesPastTheOldEndIsSaved()
		{
			using var shell = new ManagerShell();
			var state = shell.Server.State;
			var day = Week.AddDays(-2);
			// Seeds a shift for employee 1002 on the Saturday before Week, starting at 06:30 and
			// ending one minute later.
			var start = new WfmStub.PunchRec { Id = state.NextId(), EmployeeId = 1002, Function = "START_SHIFT", JobId = "11", Time = day.AddHours(6.5) };
			// Changes to the stub's punch list are made under a lock on the state, as elsewhere in
			// these tests.
			lock (state)
				state.Punches.AddRange(new[] { start, new WfmStub.PunchRec { Id = state.NextId(), EmployeeId = 1002, Function = "END_SHIFT", JobId = "11", Time = start.Time.AddMinutes(1) } });
			var vm = shell.Open<ManagerEditPunchesViewModel>(new { punchedShiftId = start.Id });
			await ManagerShell.Until(() => vm.Punches.Count == 2 && vm.Punches[1].Actual.HasValue);
			vm.OnEditShift();
			// The start moves to 09:00, past the old 06:31 end, before the end moves to 17:00;
			// both are saved together.
			vm.SetPunchTime(vm.Punches[0], day.AddHours(9));
			vm.SetPunchTime(vm.Punches[1], day.AddHours(17));
			Assert.True(await vm.Save());
			Assert.Equal(new[] { day.AddHours(9), day.AddHours(17) }, state.Punches.Where(p => p.EmployeeId == 1002).Select(p => p.Time));
		}

		[Fact]
		public async Task AddingAShiftStoresItsPunchesAndTheirExceptionsShow()
		{
			using var shell = new ManagerShell();
			// Shift 504 has no punches for employee 1002, so the screen opens as a new shift.
			var vm = shell.Open<ManagerEditPunchesViewModel>(new { employeeId = 1002, shiftId = 504 });
			await ManagerShell.Until(() => vm.Punches.Count == 2 && vm.CanEditShift);
			Assert.True(vm.IsNewShift);
			vm.OnAddShift();
			var scheduled = Week.AddDays(3).AddHours(8);
			// Adding opens a screen whose start parameter is the scheduled 08:00 start on Thursday
			// of this week.
			Assert.Equal(scheduled, DateTime.Parse(shell.Shown.Last().Item2["start"]));
			// Returns punches at 08:15 and 16:30, a quarter hour late in and half an hour past the
			// scheduled end.
			vm.OnReturn(scheduled.AddMinutes(15), scheduled.AddHours(8.5));
			// Saving turns the screen into an existing shift; the late start counts as a minor
			// exception and the late end as a major one.
			await ManagerShell.Until(() => !vm.IsNewShift && vm.MinorExceptions.Count == 1);
			Assert.Equal(new[] { scheduled.AddMinutes(15), scheduled.AddHours(8.5) }, shell.Server.State.Punches.Where(p => p.EmployeeId == 1002).Select(p => p.Time));
			Assert.Equal("Out Late", vm.MajorExceptions.Single().ExceptionName);
			Assert.Equal("In Late", vm.MinorExceptions.Single().ExceptionName);
		}

		[Fact]
		public async Task FillingAnUnfilledShiftAssignsItAndAnEmployeeWhoCannotWorkItIsRefused()
		{
			using var shell = new ManagerShell();
			var list = shell.Open<ManagerUnfilledShiftsViewModel>();
			// The stub holds three unfilled shifts, available and expired together.
			await ManagerShell.Until(() => list.NumberOfAvailableShifts + list.NumberOfExpiredShifts == 3);
			var refused = shell.Open<ManagerFillShiftViewModel>(new { shiftId = 601, employeeId = 1003 });
			// Employee 1003 cannot work shift 601, so the screen stays open; 1002 can, and the
			// shift is assigned to that employee.
			await refused.FillShift();
			Assert.Empty(shell.Closed);
			var vm = shell.Open<ManagerFillShiftViewModel>(new { shiftId = 601, employeeId = 1002 });
			await vm.FillShift();
			Assert.Contains(vm, shell.Closed);
			Assert.Equal(1002, shell.Server.State.Shifts.Single(s => s.Id == 601).EmployeeId);
		}

		[Fact]
		public async Task AvailableEmployeesAreThoseWhoWorkTheShiftsJob()
		{
			using var shell = new ManagerShell();
			// Start and end are both Week in round-trip format, and the job filter is Host.
			var vm = shell.Open<ManagerAvailableEmployeesViewModel>(new { shiftId = 603, start = Week.ToString("o"), end = Week.ToString("o"), jobNames = "Host" });
			await ManagerShell.Until(() => vm.Items.Count == 3);
			// Names are sorted before comparing, so the order the list arrives in does not matter.
			Assert.Equal(new[] { "Archer, Alice", "Chen, Carol", "Lopez, Maria" }, vm.Items.Select(r => r.Columns[0]).OrderBy(n => n));
		}

		[Fact]
		public async Task EmployeeDetailsListTheJobsTheEmployeeCanWork()
		{
			using var shell = new ManagerShell();
			var vm = shell.Open<ManagerEmployeeDetailsViewModel>(new { employeeId = 1001 });
			await ManagerShell.Until(() => vm.Details.Jobs.Count == 2);
			Assert.Equal(new[] { "Cashier", "Host" }, vm.Details.Jobs);
		}

		[Fact]
		public async Task EmployeeDetailsOpenTheEmployeesTimeOff()
		{
			using var shell = new ManagerShell();
			shell.Open<ManagerEmployeeDetailsViewModel>(new { employeeId = 1001 }).ShowTimeOff();
			// Builds the view model from the last screen shown, using its type and its parameters.
			var vm = (ManagerEmployeeHolidayDetailsViewModel)ConsortiumViewModel.Create(shell.Shown.Last().Item1, shell.Shown.Last().Item2);
			await ManagerShell.Until(() => vm.Items.Count > 0);
			// Every time-off row on the screen belongs to employee 1001.
			Assert.Equal(new int?[] { 1001 }, vm.Data[0].Data.Select(r => ((CalnoTec.Core.Models.Holiday.HolidayData)r).Request.EmployeeID).Distinct());
		}

		[Fact]
		public async Task EmployeeDetailsOpenTheScheduleRequirementsAndARowItsDetails()
		{
			using var shell = new ManagerShell();
			shell.Open<ManagerEmployeeDetailsViewModel>(new { employeeId = 1001 }).ShowScheduleRequirements();
			var vm = (ManagerEmployeeScheduleRequirementsViewModel)ConsortiumViewModel.Create(shell.Shown.Last().Item1, shell.Shown.Last().Item2);
			await ManagerShell.Until(() => vm.Items.Count == 1);
			// Selecting the single row shows the details screen, which is built the same way from
			// the last shown entry.
			vm.RowSelected(vm.Items[0]);
			var details = (ManagerEmployeeScheduleRequirementsDetailsViewModel)ConsortiumViewModel.Create(shell.Shown.Last().Item1, shell.Shown.Last().Item2);
			await ManagerShell.Until(() => details.Weeks.Count == 1);
		}

		[Fact]
		public async Task DailyOverviewShowsTheDaysPunchesAndReadsThemAgainAfterASavedEdit()
		{
			using var shell = new ManagerShell();
			var vm = shell.Open<ManagerDailyOverviewViewModel>();
			// Today's load, started on open, ends first, so that it cannot land after the chosen day's.
			await ManagerShell.Until(() => !vm.Loading);
			// Date is set and then Load is called explicitly to read the chosen day, six days
			// before Week.
			vm.Date = Week.AddDays(-6);
			vm.Load();
			await ManagerShell.Until(() => !vm.Loading && vm.Items.Count == 1);
			Assert.Equal(Week.AddDays(-6).AddHours(9).AddMinutes(2), vm.Items[0].Timecard.ShiftStartActual);
			var edit = shell.Open<ManagerEditPunchesViewModel>(new { punchedShiftId = vm.Items[0].Timecard.PunchedShiftID });
			await ManagerShell.Until(() => edit.Punches.Count == 2 && edit.Punches[0].Actual.HasValue);
			edit.OnEditShift();
			edit.SetPunchTime(edit.Punches[0], Week.AddDays(-6).AddHours(9));
			Assert.True(await edit.Save());
			// Handing the saved edit back to the overview makes it read the day again, so the new
			// 09:00 start shows.
			vm.DeliverReturn(edit);
			await ManagerShell.Until(() => vm.Items[0].Timecard.ShiftStartActual == Week.AddDays(-6).AddHours(9));
		}

		[Fact]
		public async Task EmployeeScheduleShowsTheEmployeesShiftsForTheDayWeekAndMonth()
		{
			using var shell = new ManagerShell();
			var week = shell.Open<ManagerEmployeeScheduleWeekViewModel>(new { employeeId = 1001, date = Week.ToString("o") });
			await ManagerShell.Until(() => week.Days.Count == 7);
			// The week holds shifts 501 and 502, with their ids and roles in that order.
			Assert.Equal(new[] { "501 Cashier", "502 Host" }, week.Events.Where(e => e.IsShift).Select(e => $"{e.ShiftId} {e.ShiftRole}"));
			var month = shell.Open<ManagerEmployeeScheduleMonthViewModel>(new { employeeId = 1001, date = Week.ToString("o") });
			// The month view has one day for each day of Week's month.
			await ManagerShell.Until(() => month.Days.Count == DateTime.DaysInMonth(Week.Year, Week.Month));
			Assert.Contains(month.Days.Single(d => d.Date == Week).Events, e => e.ShiftId == 501);
			var day = shell.Open<ManagerEmployeeScheduleDayViewModel>(new { employeeId = 1001, date = Week.AddDays(1).ToString("o") });
			await ManagerShell.Until(() => day.Events.Count == 1);
			// The day after Week has a single event, a day off.
			Assert.Equal(CalnoTec.Core.Models.Schedule.ScheduleEventType.DayOff, day.Events[0].EventType);
		}

		[Fact]
		public async Task WeeklyReportAddsUpTheSitesHoursPerEmployee()
		{
			using var shell = new ManagerShell();
			// Adds a shift for employee 1002 today, punched from 06:00 to 07:30, which makes the
			// 1.5 hours asserted below.
			lock (shell.Server.State)
				foreach (var (function, hour) in new[] { ("START_SHIFT", 6.0), ("END_SHIFT", 7.5) })
					shell.Server.State.Punches.Add(new WfmStub.PunchRec { Id = shell.Server.State.NextId(), EmployeeId = 1002, Function = function, JobId = "11", Time = DateTime.Today.AddHours(hour) });
			var vm = shell.Open<BaseManagerWeeklyReportViewModel>();
			await ManagerShell.Until(() => vm.Data.Count > 1);
			Assert.Equal(1.5m, vm.Data.Single(d => d.Title == "Baker, Bob").Data[1].Value);
			// The first entry is the site total and equals the sum of all the rows after it.
			Assert.Equal(vm.Data.Skip(1).Sum(d => d.Data[1].Value), vm.Data[0].Data[1].Value);
		}

		[Fact]
		public async Task ScheduleRequirementShowsTheEmployeesAvailabilityByDay()
		{
			using var shell = new ManagerShell();
			// The ESS module settings are set up for site 100 before the details screen opens.
			Assert.True(await TinyIoCContainer.Current.Resolve<CalnoTec.Core.ESS.Services.ESSModuleSettingsService>().Setup(shell.Client, new PELDAVIK.WFM.API.PELDAVIKModule.Site { nativeId = "100" }));
			var details = shell.Open<ManagerEmployeeScheduleRequirementsDetailsViewModel>(new { employeeId = 1001 });
			await ManagerShell.Until(() => details.Weeks.Count == 1);
			Assert.True(details.HasNoEndDate);
			details.ShowWeek(details.Weeks[0]);
			var vm = (ManagerEmployeeScheduleRequirementWeekDetailViewModel)ConsortiumViewModel.Create(shell.Shown.Last().Item1, shell.Shown.Last().Item2);
			await ManagerShell.Until(() => vm.Sections.Count == 7);
			// The General tab lists seven day sections that start on Monday.
			vm.OnTabSelected(ManagerEmployeeScheduleRequirementWeekDetailViewModel.ScheduleRequirementWeekType.General);
			Assert.Equal(DayOfWeek.Monday, vm.Sections[0].Day);
			var monday = (CalnoTec.Core.MGR.Models.Availability.ScheduleRequirementAvailabilityEntry)vm.Sections[0].Items[0];
			// Monday is available from 08:00 to 18:00, Wednesday all day, and Sunday's entry
			// carries the empty-day text.
			Assert.Equal(new TimeSpan?[] { TimeSpan.FromHours(8), TimeSpan.FromHours(18) }, new[] { monday.Start, monday.End });
			Assert.True(vm.Sections[2].IsAllDay);
			Assert.NotNull(((CalnoTec.Core.MGR.Models.Availability.ScheduleRequirementAvailabilityEntry)vm.Sections[6].Items[0]).EmptyString);
		}

		[Fact]
		public async Task PunchExceptionsListAPunchAwayFromTheSchedule()
		{
			using var shell = new ManagerShell();
			lock (shell.Server.State)
				shell.Server.State.Punches.Add(new WfmStub.PunchRec { Id = shell.Server.State.NextId(), EmployeeId = 1001, Function = "START_SHIFT", JobId = "11", Time = Week.AddHours(9.5) });
			var vm = shell.Open<ManagerPunchExceptionsViewModel>();
			vm.WeekStart = Week;
			// WeekStart is set, then Load is called explicitly; the single row reads as In Late.
			vm.Load();
			await ManagerShell.Until(() => vm.Items.Count == 1);
			Assert.Equal(new[] { "Alice Archer", "In Late" }, new[] { vm.Items[0].Columns[0], vm.Items[0].Columns[2] });
		}

		[Fact]
		public async Task AnEmployeeWhoIsNoManagerIsRefusedTheTeam()
		{
			// The shell signs in as an employee without manager rights; the team load raises one
			// alert and lists no one.
			using var shell = new ManagerShell("alice", "Password1");
			var vm = shell.Open<ManagerMyTeamViewModel>();
			await ManagerShell.Until(() => shell.Alerts.Count == 1);
			Assert.Empty(vm.Items);
		}
	}
}
