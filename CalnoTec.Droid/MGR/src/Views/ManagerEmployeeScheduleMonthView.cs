/*
 * Sets up a month calendar of an employee's schedule. Once the layout is inflated, it finds the
 * calendar grid and registers the cell type used for each day.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Consortium.Client.Android;
using Consortium.Client.Droid;
using Consortium.Controls.Droid;
using CalnoTec.Core.MGR.ViewModels;
using CalnoTec.Core.MPApi;
using CalnoTec.Core.MGR.Models;
using CalnoTec.Droid.Shared.Cells.Schedule;

namespace CalnoTec.Droid.MGR.Views
{
	public class ManagerEmployeeScheduleMonthView : ConsortiumFragment
	{
		private CalendarGrid m_calendar;

		public override System.Type AttachTarget
		{
			get
			{
				return typeof(ConsortiumDrawerView);
			}
		}

		// CREATION
		public ManagerEmployeeScheduleMonthView() : base(Resource.Layout.ManagerEmployeeScheduleMonthView)
		{
		}

		// USER INTERFACE
		public override void OnViewCreated(View view, Bundle bundle)
		{
			base.OnViewCreated(view, bundle);

			m_calendar = view.FindViewById<CalendarGrid>(Resource.Id.calendarView);
			// Each day of the grid is drawn with a ScheduleCalendarDayCell.
			m_calendar.RegisterView<ScheduleCalendarDayCell>();
		}
	}
}
