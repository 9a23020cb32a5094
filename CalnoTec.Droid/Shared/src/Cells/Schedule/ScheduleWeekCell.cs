using Android.Content;
using Consortium.Client.Core;
using Consortium.Controls.Droid;
using CalnoTec.Droid.Shared.Controls;

namespace CalnoTec.Droid.Shared.Cells.Schedule
{
	/// <summary>
	/// A day of the schedule week: its date, events and punches, shown by its layout's bindings. A tapped
	/// event runs the collection's CustomCommand1.
	/// </summary>
	public class ScheduleWeekCell : CollectionItemView
	{
		public ScheduleWeekCell(Context context, object dataContext) : base(context, dataContext)
		{
		}

		/// <summary>The day's events and punches are drawn once they have a least height: one event's.</summary>
		protected override void OnFinishInflate()
		{
			base.OnFinishInflate();
			var eventHeight = Resources.GetDimensionPixelSize(Resource.Dimension.schedule_week_event_height);
			var events = FindViewById<ScheduleLayoutControl>(Resource.Id.scheduleControl);
			var punches = FindViewById<SchedulePunchesLayoutControl>(Resource.Id.punches);
			if (events != null)
			{
				events.SelectedCommand = new ConsortiumCommand<object>(ev => CustomCommand1?.Execute(ev));
				events.MinHeight = eventHeight;
			}
			if (punches != null)
				punches.MinHeight = eventHeight;
		}
	}
}
