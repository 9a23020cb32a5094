/*
 * Runs the district manager view models against the in-process server held by DMShell, whose store
 * Shell resets to a few known punches. Each test opens a view model through the shell and waits
 * with ManagerShell.Until for it to finish loading. It then checks what those punches produce in
 * the region and store overviews, the weekly metric report, the productivity report and the demo
 * work items.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using WfmStub;
using Xunit;
using CalnoTec.Core.DEMO.Model.WorkItem;
using CalnoTec.Core.DEMO.ViewModels;
using CalnoTec.Core.DM.ViewModels;
using CalnoTec.Core.MGR.Models.WeeklyReport;
using CalnoTec.Core.ProductivityReport.Models;
using CalnoTec.MGR.Tests;

namespace CalnoTec.DM.Tests
{
	public class DMReportTests
	{
		/// <summary>The store's punches are only these: Bob started yesterday 20 minutes after his shift and never ended; Carol worked her shift, 10 to 14 today.</summary>
		static DMShell Shell()
		{
			var shell = new DMShell();
			var s = shell.State;
			// The store is shared with the in-process server, so it is changed under its lock.
			lock (s)
			{
				// Clearing every punch leaves only the ones added below, so the tests' counts come
				// from these alone. The shifts are added alongside whatever shifts the store
				// already holds.
				s.Punches.Clear();
				var yesterday = DateTime.Today.AddDays(-1);
				s.Shifts.Add(new Shift { Id = 9001, EmployeeId = 1002, JobId = 11, Start = yesterday.AddHours(9), End = yesterday.AddHours(17) });
				// This start comes 20 minutes after the shift start and has no end punch, so it is
				// both late and unpaired.
				s.Punches.Add(new PunchRec { Id = s.NextId(), EmployeeId = 1002, Function = "START_SHIFT", JobId = "11", Time = yesterday.AddHours(9).AddMinutes(20) });
				s.Shifts.Add(new Shift { Id = 9002, EmployeeId = 1003, JobId = 12, Start = DateTime.Today.AddHours(10), End = DateTime.Today.AddHours(14) });
				// This start and end match the shift exactly and give 4 worked hours today, the
				// figure the weekly and productivity reports expect.
				s.Punches.Add(new PunchRec { Id = s.NextId(), EmployeeId = 1003, Function = "START_SHIFT", JobId = "12", Time = DateTime.Today.AddHours(10) });
				s.Punches.Add(new PunchRec { Id = s.NextId(), EmployeeId = 1003, Function = "END_SHIFT", JobId = "12", Time = DateTime.Today.AddHours(14) });
			}
			return shell;
		}

		[Fact]
		public async Task RegionOverviewAddsUpItsStoresAndOpensAStore()
		{
			using var shell = Shell();
			var vm = shell.Open<KPIRegionOverviewViewModel>();
			// Data being non-null is not enough while Loading is still true, so the wait checks
			// both.
			await ManagerShell.Until(() => vm.Data != null && !vm.Loading);
			Assert.Equal(2, vm.Data.Count);
			Assert.Equal("North District", vm.Data[0].Title);
			Assert.Equal("Main Street Store", vm.Data[1].Title);
			// There are two rows, the district and then its store. The unpaired punch is counted
			// on the district row and the punch exception on the store row.
			Assert.Equal(1, vm.Data[0].UnpairedPunches);
			Assert.Equal(1, vm.Data[1].PunchExceptions);
			vm.StoreSelectedCommand.Execute(vm.Data[1]);
			// Selecting a store shows a new view model instead of loading in place; the shown
			// parameters carry storeId "100".
			Assert.Equal("100", shell.Manager.Shown.Single(s => s.Item1 == typeof(KPIStoreOverviewViewModel)).Item2["storeId"]);
		}

		[Fact]
		public async Task StoreOverviewShowsTheWeekThenEachDay()
		{
			using var shell = Shell();
			var vm = shell.Open<KPIStoreOverviewViewModel>(new { storeId = "100" });
			await ManagerShell.Until(() => vm.Data != null && !vm.Loading);
			// There are eight rows, with the week's total first and then seven days. The unpaired
			// start shows in the total and in row 6, and row 7 has none.
			Assert.Equal(8, vm.Data.Count);
			Assert.Equal(1, vm.Data[0].UnpairedPunches);
			Assert.Equal(1, vm.Data[6].UnpairedPunches);
			Assert.Equal(0, vm.Data[7].UnpairedPunches);
		}

		[Fact]
		public async Task WeeklyReportListsTheConfiguredMetricsForTheDistrictAndEachStore()
		{
			using var shell = Shell();
			var vm = shell.Open<DMJasperMetricReportViewModel>();
			await ManagerShell.Until(() => vm.Data != null && !vm.Loading);
			Assert.Equal(2, vm.Data.Count);
			// Data[1] is the store's section, and its second metric is actual hours: 4, from the
			// one finished shift.
			var actual = vm.Data[1].Data[1];
			Assert.Equal("dm_metric_actual_hours", actual.Name);
			Assert.Equal(4m, actual.Value);
			// The district section's fifth metric is formatted as currency, and its eighth is a
			// summary row.
			Assert.Equal(ReportMetricFormat.Currency, vm.Data[0].Data[4].Format);
			Assert.True(vm.Data[0].Data[7].IsSummary);
		}

		[Fact]
		public async Task ProductivityReportShowsTheDistrictsWorkedHoursPerDay()
		{
			using var shell = Shell();
			var vm = shell.Open<DMProductivityReportViewModel>();
			await ManagerShell.Until(() => vm.Region != null && !vm.Loading);
			Assert.Equal("North District", vm.Region);
			// Selecting the Hours tab fills GraphData with that tab's series, and the worked-hours
			// series is found by its title.
			vm.OnTabSelected(vm.Tabs.FindIndex(t => t.Type == ProductivityReportTabType.Hours));
			var worked = vm.GraphData.Single(g => g.Title.Contains("actualhours"));
			// Days are keyed by their "ddd" short name, so today's 4 hours are found under today's
			// abbreviation.
			Assert.Equal(4, worked.Data.Single(d => d.Day == DateTime.Today.ToString("ddd")).Value);
		}

		[Fact]
		public void MasterListsTheWorkItemsAndOpensThePickedOnesDetail()
		{
			using var shell = Shell();
			var master = shell.Open<MasterViewModel>();
			// The demo gives three work items. Picking one only records a navigation, so the
			// detail view model is built from the shown type and parameters to read its item.
			Assert.Equal(3, master.WorkItems.Count);
			master.ItemSelectedCommand.Execute(master.WorkItems[1]);
			var shown = shell.Manager.Shown.Single();
			var detail = (WorkItemDetailViewModel)Consortium.Client.Core.ConsortiumViewModel.Create(shown.Item1, shown.Item2);
			Assert.Equal("Check the delivery", detail.Item.Title);
		}
	}
}
