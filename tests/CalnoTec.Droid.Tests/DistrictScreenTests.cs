/*
 * Adds the district screens on the Android views to the partial DroidScreenTests class. After
 * signing in as the manager, each test shows a view model and waits for its views to fill. It then
 * checks the weekly report cells, the productivity chart after a tab tap, and the drawer's route
 * into the demo master view.
 */
using System.Linq;
using System.Threading.Tasks;
using Android.Content;
using Android.Views;
using Consortium.App.Core;
using Consortium.Client.Core;
using Consortium.Controls.Droid;
using CalnoTec.Core.DEMO.ViewModels;
using CalnoTec.Core.DM.ViewModels;
using CalnoTec.Core.MGR.ViewModels;
using CalnoTec.Core.ViewModels;
using Xunit;

namespace CalnoTec.Droid.Tests
{
	/// <summary>The weekly reports, 012's district screens and 016's DEMO, signed in as the manager (also a district manager).</summary>
	public partial class DroidScreenTests
	{
		[Fact]
		public async Task WeeklyReportCellsListTheirMetricRows()
		{
			using var server = await SignIn("manager", "Manager1");
			var viewModel = Show<ManagerJasperMetricReportViewModel>();
			var table = ActivityHost.Current.FindViewById<CollectionControl>(MGR.Resource.Id.reporttable);
			// GetView builds the first cell directly. Its inner metric table must have as many
			// rows as the view model's first section has metrics.
			await Until(() => table.ItemAdapter.Count > 0);
			var cell = (ViewGroup)table.ItemAdapter.GetView(0, null, table);
			var metrics = cell.FindViewById<CollectionControl>(MGR.Resource.Id.metrictable);
			Assert.Equal(viewModel.Data[0].Data.Count, metrics.ItemAdapter.Count);
		}

		[Fact]
		public async Task ProductivityReportChartDrawsTheTappedTabsGraphs()
		{
			using var server = await SignIn("manager", "Manager1");
			var viewModel = Show<DMProductivityReportViewModel>();
			var chart = ActivityHost.Current.FindViewById<Com.CalmeLia.Charts.ChartView>(Shared.Resource.Id.chart).PelroriaChart;
			var tabs = ActivityHost.Current.FindViewById<SegmentedControl>(Shared.Resource.Id.productivity_tabs);
			// The test waits until the tabs and the chart's first series exist, then lets pending
			// work settle so the first load does not overlap the tap below.
			await Until(() => tabs.ChildCount > 1 && chart.Series.Count > 0);
			await Settled();

			// Tapping the second tab sets CurrentTab and redraws the chart: its series titles
			// match GraphData in order, and every series is a ColumnSeries.
			tabs.GetChildAt(1).PerformClick();
			Assert.Equal(viewModel.Tabs[1].Type, viewModel.CurrentTab);
			Assert.Equal(viewModel.GraphData.Select(g => g.Title), chart.Series.Select(s => s.Title));
			Assert.All(chart.Series, s => Assert.IsType<Com.CalmeLia.Charts.ColumnSeries>(s));
		}

		[Fact]
		public async Task DistrictSectionOfTheDrawerOpensTheDemoMasterDetail()
		{
			using var server = await SignIn("manager", "Manager1");
			_presenter.Show(typeof(PELDAVIKDrawerViewModel), null, ViewShowType.Resetting, null, null);
			var view = Assert.IsType<Consortium.App.Droid.AppDrawerView>(ActivityHost.Current);

			var rows = view.Drawer.ItemAdapter.Rows.ToList();
			// The demo row is found by the view model it opens, and its Visibility of "dm" ties it
			// to the district module.
			var demo = rows.FindIndex(r => (r as IAppDrawer)?.Model == typeof(MasterViewModel));
			Assert.Equal("dm", ((IAppDrawer)rows[demo]).Visibility);
			// Clicking the row pushes the demo MasterView, which is read as the last fragment in
			// the fragment manager.
			view.Drawer.PerformItemClick(null, demo, demo);
			Assert.IsType<DEMO.Views.MasterView>(view.SupportFragmentManager.Fragments.Last());
			await Settled();
		}
	}
}
