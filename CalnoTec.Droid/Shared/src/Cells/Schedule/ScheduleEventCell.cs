using Android.Content;
using Consortium.Controls.Droid;

namespace CalnoTec.Droid.Shared.Cells.Schedule
{
	/// <summary>A schedule event (shift, break, meal, time off...) shown by the layout its list chose for its type.</summary>
	public class ScheduleEventCell : CollectionItemView
	{
		public ScheduleEventCell(Context context, object dataContext) : base(context, dataContext)
		{
		}
	}
}
