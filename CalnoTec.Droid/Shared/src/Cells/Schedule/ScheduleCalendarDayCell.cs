using System.Linq;
using Android.Content;
using Android.Widget;
using Consortium.Client.Core;
using Consortium.Controls.Droid;
using CalnoTec.Core.Models.Schedule;

namespace CalnoTec.Droid.Shared.Cells.Schedule
{
	/// <summary>A day of a month calendar: the day of the month of its ICalendarDayData and, for a schedule day, its shifts as the week shows them.</summary>
	public class ScheduleCalendarDayCell : CollectionItemView
	{
		private readonly LinearLayout m_layout;
		private readonly TextView m_day;

		public ScheduleCalendarDayCell(Context context, object dataContext) : base(context, dataContext)
		{
			m_layout = new LinearLayout(context) { Orientation = Orientation.Vertical };
			m_day = new TextView(context);
			m_layout.AddView(m_day);
			AddView(m_layout);
			OnShow();
		}

		public override void OnShow()
		{
			base.OnShow();
			if (m_day != null)
			{
				m_day.Text = (BindContext as ICalendarDayData)?.Date.Day.ToString() ?? string.Empty;
				m_layout.RemoveViews(1, m_layout.ChildCount - 1);
				foreach (var shift in (BindContext as BaseScheduleDay)?.Events?.Where(e => e.EventType == ScheduleEventType.Shift) ?? Enumerable.Empty<ScheduleEvent>())
				{
					var cell = new ScheduleEventCell(Context, shift);
					cell.Inflate(Resource.Layout.CellScheduleWeekShift);
					m_layout.AddView(cell);
				}
			}
		}
	}
}
