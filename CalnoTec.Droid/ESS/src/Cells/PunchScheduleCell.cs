/*
 * Shows a scheduled event's start and end text, setting each one in italics while its punch is
 * pending and in normal type otherwise.
 */
using Android.Content;
using Android.Graphics;
using Consortium.Client.Droid;
using Consortium.Controls.Droid;
using CalnoTec.Core.Models.Schedule;

namespace CalnoTec.Droid.ESS.Cells
{
	public class PunchScheduleCell : CollectionItemView
	{
		private TextControl m_startText;
		private TextControl m_endText;


		public ScheduleEvent Entry { get { return BindContext as ScheduleEvent; } }

		public PunchScheduleCell(Context context, object dataContext) : base(context, dataContext)
		{
		}


		protected override void OnFinishInflate()
		{
			base.OnFinishInflate();
			this.m_startText = ((TextControl)(this.FindViewById(Resource.Id.startText)));
			this.m_endText = ((TextControl)(this.FindViewById(Resource.Id.endText)));
		}

		public override void OnShow()
		{
			base.OnShow();
			// Both styles are set on every OnShow call, so each side is correct for the entry
			// currently bound.
			this.m_startText.SetTypefaceFormat(this.Entry.PunchStartPending ? TypefaceStyle.Italic : TypefaceStyle.Normal);
			this.m_endText.SetTypefaceFormat(this.Entry.PunchEndPending ? TypefaceStyle.Italic : TypefaceStyle.Normal);
		}
	}
}
