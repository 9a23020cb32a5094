/*
 * Shows one employee's schedule for a single day. It gives the schedule control an adapter, maps
 * each ScheduleEventType to its own cell layout, and then fills the control with the view model's
 * events. Each event is drawn with the layout registered for its type.
 */
using Android.OS;
using Android.Views;
using Consortium.Client.Droid;
using Consortium.Controls.Droid;
using CalnoTec.Droid.Shared.Controls;
using CalnoTec.Core.MGR.ViewModels;
using CalnoTec.Core.Models.Schedule;

namespace CalnoTec.Droid.MGR.Views
{
	public class ManagerEmployeeScheduleDayView : ConsortiumFragment
	{
		private ScheduleDayCollectionControl m_schedule;

		public override System.Type AttachTarget
		{
			get
			{
				return typeof(ConsortiumDrawerView);
			}
		}

		// CREATION
		public ManagerEmployeeScheduleDayView() : base(Resource.Layout.ManagerEmployeeScheduleDayView)
		{
		}

		// USER INTERFACE
		public override void OnViewCreated(View view, Bundle bundle)
		{
			base.OnViewCreated(view, bundle);
			m_schedule = view.FindViewById<ScheduleDayCollectionControl>(Resource.Id.scheduleTable);
			var adapter = new ScheduleDayItemAdapter(m_schedule.Context);
			// Seven matches the seven RegisterView calls below, one for each event type.
			adapter.TotalViewTypesToRegister = 7;
			// The adapter is set before the views are registered on the control.
			m_schedule.SetAdapter(adapter);
			m_schedule.RegisterView(Resource.Layout.CellScheduleEventShift, ScheduleEventType.Shift);
			m_schedule.RegisterView(Resource.Layout.CellScheduleEventExternalShift, ScheduleEventType.ExternalShift);
			// Day-off events use the unscheduled cell layout, not a layout of their own.
			m_schedule.RegisterView(Resource.Layout.CellScheduleUnscheduled, ScheduleEventType.DayOff);
			m_schedule.RegisterView(Resource.Layout.CellScheduleEventBreak, ScheduleEventType.Break);
			m_schedule.RegisterView(Resource.Layout.CellScheduleEventMeal, ScheduleEventType.Meal);
			m_schedule.RegisterView(Resource.Layout.CellScheduleEventLocation, ScheduleEventType.Location);
			m_schedule.RegisterView(Resource.Layout.CellScheduleEventTimeOff, ScheduleEventType.TimeOff);
			// This is a direct cast, so a BindContext of another type throws. Items are assigned
			// once here, not bound.
			m_schedule.Items = ((ManagerEmployeeScheduleDayViewModel)BindContext).Events;
        }
	}
}
