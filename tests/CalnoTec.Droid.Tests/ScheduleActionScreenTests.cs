/*
 * Exercises the week schedule screen end to end against the signed-in server. The tests open a
 * shift's day from the week, submit a swap and a time-off request from that day, and cancel a
 * time-off request opened from the week. ShowWeek waits until the week has loaded its seven days
 * and laid out seven day rows, and EventCell finds an event's cell inside one of those rows.
 * OpenNextWeeksShiftDay combines the two to step a week forward and open a shift's day. Every test
 * ends with Settled, so no screen is still loading when the server is disposed.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Android.Content;
using Android.Views;
using Android.Widget;
using Consortium.Client.Droid;
using Consortium.Controls.Droid;
using CalnoTec.Core.Models.Schedule;
using Xunit;
using ESSViewModels = CalnoTec.Core.ESS.ViewModels;

namespace CalnoTec.Droid.Tests
{
	/// <summary>My Schedule's week: a tapped shift's day, its swap and its time off, a tapped time-off request and its cancel.</summary>
	public partial class DroidScreenTests
	{
		/// <summary>
		/// Waits for the load to end and for the fitted collection to have one child per day. The
		/// loaded predicate lets a caller also wait for data that arrives later, such as a request
		/// raised before the screen opened.
		/// </summary>
		private async Task<(ESSViewModels.ScheduleWeekViewModel week, CollectionControl table)> ShowWeek(Func<ESSViewModels.ScheduleWeekViewModel, bool> loaded)
		{
			var week = Show<ESSViewModels.ScheduleWeekViewModel>();
			var table = Fragment<ESS.Views.ScheduleWeekView>().View.FindViewById<CollectionControl>(ESS.Resource.Id.scheduleweekfittedcollection);
			await Until(() => !week.Loading && !week.BackgroundLoading && week.Days?.Length == 7 && table.ChildCount == 7 && loaded(week));
			return (week, table);
		}

		private static CollectionItemView EventCell(CollectionControl table, int day, Func<ScheduleEvent, bool> which)
		{
			var events = table.GetChildAt(day).FindViewById<ViewGroup>(Shared.Resource.Id.scheduleControl);
			// Picks, among the day row's event cells, the first one whose bound ScheduleEvent
			// matches; First throws when the day has no such event, which fails the test at the
			// tap.
			return Enumerable.Range(0, events.ChildCount).Select(events.GetChildAt).OfType<CollectionItemView>().First(c => which((ScheduleEvent)c.BindContext));
		}

		/// <summary>The week stepped to the next one and its Wednesday's shift tapped: the week and the shift's day opened above it.</summary>
		private async Task<(ESSViewModels.ScheduleWeekViewModel week, ESSViewModels.ScheduleDayViewModel day)> OpenNextWeeksShiftDay()
		{
			var (week, table) = await ShowWeek(w => true);
			// Computed before the tap from the date the spinner shows, so the wait below can
			// recognize the reloaded week by its first day.
			var next = week.DateSpinner.CurrentDate.AddDays(7);
			Fragment<ESS.Views.ScheduleWeekView>().View.FindViewById<Button>(Shared.Resource.Id.datespinner_nextbutton).PerformClick();
			await Until(() => !week.Loading && !week.BackgroundLoading && week.Days?[0].Date == next && table.ChildCount == 7);

			// Day index 2 is the week's third row, so the opened day's CurrentDate must be the new
			// week's first date plus two days.
			EventCell(table, 2, e => e.IsShift).PerformClick();
			var day = Assert.IsType<ESSViewModels.ScheduleDayViewModel>(_presenter.ViewModels.Last());
			Assert.Equal(next.AddDays(2), day.CurrentDate);
			return (week, day);
		}

		[Fact]
		public async Task AShiftTappedInTheWeekOpensItsDayWhoseSwapActionSubmitsThePickedShift()
		{
			using var server = await SignIn();
			await OpenNextWeeksShiftDay();
			// The swap action appears only once the day view has loaded, so the test polls for it
			// rather than reading it at once.
			await Until(() => Fragment<ESS.Views.ScheduleDayView>().View.FindViewById(ESS.Resource.Id.swapShiftFrame) != null);
			Fragment<ESS.Views.ScheduleDayView>().View.FindViewById(ESS.Resource.Id.swapShiftFrame).PerformClick();
			await Until(() => _presenter.ViewModels.Last() is Consortium.Controls.Core.PickerViewModel);
			ActivityHost.Current.FindViewById<CollectionControl>(Shared.Resource.Id.picker).PerformItemClick(null, 0, 0);
			ActivityHost.Current.FindViewById<View>(Shared.Resource.Id.done_button).PerformClick();

			// The swap is posted asynchronously, so the test polls for its arrival on the server,
			// reading the server's state under a lock on it.
			await Until(() => { lock (server.State) return server.State.Swaps.Any(w => w.SwapperShift == 508 && w.SwappeeShift == 505 && w.Status == "SwapPending"); });
			await Settled();
		}

		[Fact]
		public async Task ATimeOffRequestRaisedFromAShiftsDayShowsInTheWeekItReturnsTo()
		{
			using var server = await SignIn();
			var (week, day) = await OpenNextWeeksShiftDay();
			await Until(() => Fragment<ESS.Views.ScheduleDayView>().View.FindViewById(ESS.Resource.Id.requestOffFrame) != null);
			Fragment<ESS.Views.ScheduleDayView>().View.FindViewById(ESS.Resource.Id.requestOffFrame).PerformClick();
			var form = Assert.IsType<ESSViewModels.RaiseHolidayRequestViewModel>(_presenter.ViewModels.Last());
			// The form fetches its accrual types first, and before then the type picker would have
			// no rows to pick.
			await Until(() => form.AccrualTypes != null);
			ActivityHost.Current.FindViewById<View>(ESS.Resource.Id.typeButton).PerformClick();
			ActivityHost.Current.FindViewById<CollectionControl>(Shared.Resource.Id.picker).PerformItemClick(null, 0, 0);
			ActivityHost.Current.FindViewById<View>(Shared.Resource.Id.done_button).PerformClick();
			ActivityHost.Current.FindViewById<View>(ESS.Resource.Id.raiseButton).PerformClick();
			// A successful raise closes the form and returns to the day that opened it.
			await Until(() => _presenter.ViewModels.Last() == day);

			ActivityHost.Current.PerformBackPressed();
			await Until(() => _presenter.ViewModels.Last() == week);
			// Going back to the week makes it reload, and the new request must then show as a
			// holiday event on the same third day.
			await Until(() => !week.Loading && !week.BackgroundLoading && week.Days[2].Events.Any(e => e.IsHoliday));
			await Settled();
		}

		[Fact]
		public async Task ATimeOffRequestTappedInTheWeekOpensAndIsCancelled()
		{
			using var server = await SignIn();
			// Raised through the service before the week opens, so the week's first load already
			// contains today's request.
			Assert.True((await TinyIoC.TinyIoCContainer.Current.Resolve<CalnoTec.Core.ESS.Services.EmployeeHolidayRequestService>().RaiseHolidayRequest(DateTime.Today, DateTime.Today, 1, "")).Success);
			bool TimeOffToday(ESSViewModels.ScheduleWeekViewModel w) => w.Days.Single(d => d.Date.Date == DateTime.Today).Events.Any(e => e.IsHoliday);
			var (week, table) = await ShowWeek(TimeOffToday);

			// The row index is the number of days from the week's first date to today; for
			// example, it is 3 when the week started three days ago.
			EventCell(table, (DateTime.Today - week.DateSpinner.CurrentDate.Date).Days, e => e.IsHoliday).PerformClick();
			var request = Assert.IsType<ESSViewModels.HolidayRequestViewModel>(_presenter.ViewModels.Last());
			await Until(() => request.CanCancel);
			Fragment<Shared.Views.BaseHolidayRequestView>().View.FindViewById(Shared.Resource.Id.timeoffcancelFooter).PerformClick();
			await Until(() => Android.App.Dialog.Showing.Any());
			// The cancel asks for confirmation in a dialog, and its positive button confirms it.
			Android.App.Dialog.Showing.Last().PerformButtonClick(Android.App.DialogButtonType.Positive);

			await Until(() => _presenter.ViewModels.Last() == week);
			lock (server.State)
				Assert.Equal(WfmStub.Store.Cancelled, server.State.TimeOff.Single(r => r.Start == DateTime.Today).Status);
			// After the cancel the week reloads, and today's holiday event must be gone.
			await Until(() => !week.Loading && !week.BackgroundLoading && !TimeOffToday(week));
			await Settled();
		}
	}
}
