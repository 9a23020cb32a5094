using Android.Content;
using Consortium.Controls.Droid;

namespace CalnoTec.Droid.Shared.Cells.Schedule
{
	/// <summary>A day of the schedule week: its date and events, shown by its layout's bindings.</summary>
	public class ScheduleWeekCell : CollectionItemView
	{
		public ScheduleWeekCell(Context context, object dataContext) : base(context, dataContext)
		{
		}
	}
}
