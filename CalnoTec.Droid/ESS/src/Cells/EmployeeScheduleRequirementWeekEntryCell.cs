/*
 * Shows one availability entry of a week column as a list row, with a from time, a to time, a job
 * row, an empty-state row and a delete icon. OnFinishInflate looks up the child views, sets the
 * from/to captions and wires taps: the from frame goes to CustomCommand1, the to frame to
 * CustomCommand2 and the delete icon to CustomCommand4, each receiving the entry. OnShow
 * recomputes which rows are visible and how the frames are styled from IsFixedShift and
 * EmptyString. Every visibility and style is set on every OnShow call, so nothing carries over
 * from a previous entry.
 */
using Android.Content;
using Android.Widget;
using CalnoTec.Core.Models.Availability;
using Consortium.Controls.Droid;
using Consortium.Client.Droid;
using TinyIoC;
using Consortium.Client.Core;
namespace CalnoTec.Droid.ESS.Cells
{
    public class EmployeeScheduleRequirementWeekEntryCell : CollectionItemView
	{
        /// <summary>
        /// Resolved once in the constructor and used later for the from/to captions and for the
        /// fixed-shift no-job fallback text.
        /// </summary>
        private readonly IStringService m_localiser;

        private LinearLayout m_emptyLayout;
        private LinearLayout m_timeLayout;
        private LinearLayout m_jobLayout;
        private RoundedFrameLayout m_fromDateFrame;
        private RoundedFrameLayout m_toDateFrame;
        private RoundedFrameLayout m_jobFrame;
        private RoundedFrameLayout m_fromDateArrow;
        private RoundedFrameLayout m_toDateArrow;
        private RoundedFrameLayout m_jobArrow;
        private TextControl m_fromLabel;
        private TextControl m_toLabel;
        private TextControl m_jobLabel;
        private ImageView m_deleteIcon;
        /// <summary>
        /// Null when there is no binding context or it is another type, which is why every reader
        /// below checks it first.
        /// </summary>
        public EmployeeAvailabilityRequestWeekColumnDetailEntry Entry { get { return BindContext as EmployeeAvailabilityRequestWeekColumnDetailEntry; } }

        public EmployeeScheduleRequirementWeekEntryCell(Context context, object dataContext) : base(context, dataContext)
        {
            m_localiser = TinyIoCContainer.Current.Resolve<IStringService>();
        }

        protected override void OnFinishInflate()
        {
            base.OnFinishInflate();
            this.m_fromLabel = ((TextControl)(this.FindViewById(Resource.Id.fromLabel)));
            this.m_toLabel = ((TextControl)(this.FindViewById(Resource.Id.toLabel)));
            this.m_emptyLayout = ((LinearLayout)(this.FindViewById(Resource.Id.emptyRow)));
            this.m_timeLayout = ((LinearLayout)(this.FindViewById(Resource.Id.timeRow)));
            this.m_jobLayout = ((LinearLayout)(this.FindViewById(Resource.Id.jobRow)));
            this.m_fromDateFrame = ((RoundedFrameLayout)(this.FindViewById(Resource.Id.fromDateFrame)));
            this.m_toDateFrame = ((RoundedFrameLayout)(this.FindViewById(Resource.Id.toDateFrame)));
            this.m_jobFrame = ((RoundedFrameLayout)(this.FindViewById(Resource.Id.jobFrame)));
            this.m_fromDateArrow = ((RoundedFrameLayout)(this.FindViewById(Resource.Id.fromDateArrow)));
            this.m_toDateArrow = ((RoundedFrameLayout)(this.FindViewById(Resource.Id.toDateArrow)));
            this.m_jobArrow = ((RoundedFrameLayout)(this.FindViewById(Resource.Id.jobArrow)));
            this.m_jobLabel = base.FindViewById<TextControl>(Resource.Id.jobLabel);
            this.m_deleteIcon = ((ImageView)(this.FindViewById(Resource.Id.deleteIcon)));
            // The guards run at tap time rather than when the handler is attached, so they see the
            // entry bound at that moment. A fixed shift never reaches the command.
            this.m_fromDateFrame.Click += delegate 
            {
                if (this.Entry != null &&
                !this.Entry.IsFixedShift &&
                this.CustomCommand1 != null &&
                this.CustomCommand1.CanExecute(this.Entry))
                {
                    this.CustomCommand1.Execute(this.Entry);
                }
            };
            this.m_toDateFrame.Click += delegate 
            {
                if (this.Entry != null &&
                !this.Entry.IsFixedShift &&
                this.CustomCommand2 != null &&
                this.CustomCommand2.CanExecute(this.Entry))
                {
                    this.CustomCommand2.Execute(this.Entry);
                }
            };
            this.m_deleteIcon.Click += delegate 
            {
                if (this.Entry != null &&
                !this.Entry.IsFixedShift &&
                this.CustomCommand4 != null &&
                this.CustomCommand4.CanExecute(this.Entry))
                {
                    this.CustomCommand4.Execute(this.Entry);
                }
            };
            this.m_fromLabel.Text = m_localiser.Get("manager_schedulerequirements_weekdata_from");
            this.m_toLabel.Text = m_localiser.Get("manager_schedulerequirements_weekdata_to");
        }

		public override void OnShow()
		{
			base.OnShow();
			// The job row shows only for a fixed shift with no empty text. A null entry shows the
			// time row, hides the empty row and the job row, and leaves the delete icon invisible.
			this.m_jobLayout.Visibility = ((Entry == null ||
                !Entry.IsFixedShift ||
                !string.IsNullOrEmpty(this.Entry.EmptyString)) ?
				Android.Views.ViewStates.Gone :
				Android.Views.ViewStates.Visible);

            // The time row and the empty row are exact opposites, so exactly one of them is
            // visible: a non-empty EmptyString swaps the time row for the empty row.
            this.m_timeLayout.Visibility = ((Entry == null ||
                string.IsNullOrEmpty(this.Entry.EmptyString)) ?
                Android.Views.ViewStates.Visible :
                Android.Views.ViewStates.Gone);

            this.m_emptyLayout.Visibility = ((Entry == null||
                string.IsNullOrEmpty(this.Entry.EmptyString)) ?
                Android.Views.ViewStates.Gone :
                Android.Views.ViewStates.Visible);

            // Invisible rather than Gone, so the icon keeps its space and the row layout does not
            // shift when it is hidden for fixed shifts or empty entries.
            this.m_deleteIcon.Visibility = ((Entry == null ||
                Entry.IsFixedShift ||
                !string.IsNullOrEmpty(this.Entry.EmptyString)) ?
				Android.Views.ViewStates.Invisible :
				Android.Views.ViewStates.Visible);

            // The label gets the job list as is. Only a fixed shift with a null or empty list gets
            // the localised no-job text instead.
            if (this.m_jobLabel != null)
            {
                this.m_jobLabel.Text = this.Entry?.JobList;
                if (this.Entry?.IsFixedShift ?? false)
                {
                    if (string.IsNullOrEmpty(this.Entry?.JobList))
                    {
                        this.m_jobLabel.Text = m_localiser.Get("manager_employeeschedulerequirementdetails_fixed_no_job");
                    }
                }
            }

            var metrics = this.Context.Resources.DisplayMetrics;
            // Fixed shifts are drawn flat, with no border and no rounding. Otherwise the values
            // scale with screen density: at a density of 2.0 the border is 2*2+0.5 = 4.5 px and
            // the radius is 7*2+0.5 = 14.5 px.
            var borderWidth = (this.Entry?.IsFixedShift ?? false) ? 0f : (2 * metrics.Density + 0.5f);
            var cornerRadius = (this.Entry?.IsFixedShift ?? false) ? 0f : (7 * metrics.Density + 0.5f);

            if (this.m_jobFrame != null)
			{
				this.m_jobFrame.SetBorderWidth(borderWidth);
                this.m_jobFrame.SetCornerRadius(cornerRadius);
            }
			if(this.m_fromDateFrame != null)
			{
				this.m_fromDateFrame.SetBorderWidth(borderWidth);
                this.m_fromDateFrame.SetCornerRadius(cornerRadius);
            }
			if (this.m_toDateFrame != null)
			{
				this.m_toDateFrame.SetBorderWidth(borderWidth);
                this.m_toDateFrame.SetCornerRadius(cornerRadius);
            }
			// The arrows are hidden for fixed shifts, matching the taps that do nothing for them.
			// Invisible keeps the arrows' space in the layout.
			if (this.m_fromDateArrow != null)
			{
				this.m_fromDateArrow.Visibility = (this.Entry?.IsFixedShift ?? false) ?
					Android.Views.ViewStates.Invisible :
					Android.Views.ViewStates.Visible;
			}
			if (this.m_toDateArrow != null)
			{
				this.m_toDateArrow.Visibility = (this.Entry?.IsFixedShift ?? false) ?
					Android.Views.ViewStates.Invisible :
					Android.Views.ViewStates.Visible;
			}
			if (this.m_jobArrow != null)
			{
				this.m_jobArrow.Visibility = (this.Entry?.IsFixedShift ?? false) ?
					Android.Views.ViewStates.Invisible :
					Android.Views.ViewStates.Visible;
			}
		}
	}
}
