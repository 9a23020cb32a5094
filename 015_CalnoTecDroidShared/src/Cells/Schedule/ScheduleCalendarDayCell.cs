using Android.Content;
using Android.Widget;
using Consortium.Client.Core;
using Consortium.Controls.Droid;

namespace CalnoTec.Droid.Shared.Cells.Schedule
{
	/// <summary>A day of a month calendar: shows the day of the month of its ICalendarDayData.</summary>
	public class ScheduleCalendarDayCell : CollectionItemView
	{
		private readonly TextView m_day;

		public ScheduleCalendarDayCell(Context context, object dataContext) : base(context, dataContext)
		{
			m_day = new TextView(context);
			AddView(m_day);
			OnShow();
		}

		public override void OnShow()
		{
			base.OnShow();
			if (m_day != null)
			{
				m_day.Text = (BindContext as ICalendarDayData)?.Date.Day.ToString() ?? string.Empty;
			}
		}
	}
}
