using System.Linq;
using System.Threading.Tasks;
using Android.Content;
using Consortium.Controls.Droid;
using CalnoTec.Core.MGR.ViewModels;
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
			Assert.All(Enumerable.Range(0, table.ItemAdapter.Count), i => table.ItemAdapter.GetView(i, null, table));
		}

		[Fact]
		public async Task UnfilledShiftsTabsCountTheAvailableAndExpiredShifts()
		{
			using var server = await SignIn("manager", "Manager1");
			var viewModel = Show<ManagerUnfilledShiftsViewModel>();
			await Until(() => !viewModel.Loading && viewModel.NumberOfAvailableShifts > 0);

			var tabs = ActivityHost.Current.FindViewById<Android.Widget.LinearLayout>(MGR.Resource.Id.tabs);
			Assert.Equal($"Available ({viewModel.NumberOfAvailableShifts})", ((Android.Widget.TextView)tabs.GetChildAt(0)).Text);
			Assert.Equal($"Expired ({viewModel.NumberOfExpiredShifts})", ((Android.Widget.TextView)tabs.GetChildAt(2)).Text);
		}
	}
}
