/*
 * Shows one availability entry of a schedule requirement week as a list cell and routes taps on
 * its parts to four bound commands. Taps on the from frame, to frame, job frame and delete icon
 * run CustomCommand1 to CustomCommand4 in that order, each with the bound entry, but only while
 * the entry allows editing. OnFinishInflate wires the handlers and fills the localised labels, and
 * OnShow picks the visible rows from the entry's job selection and empty text.
 */
using Android.Widget;
using Consortium.Client.Droid;
using Consortium.Controls.Droid;
using CalnoTec.Core.MGR.Models.Availability;
using Java.Util;
using Android.Graphics;
using Android.Views;
using TinyIoC;
using Consortium.Client.Core;
using CalnoTec.Core.MGR.Utilities;
using CalnoTec.Droid.MGR.CustomControls;

namespace CalnoTec.Droid.MGR.Cells
{
    public class ScheduleRequirementWeekEntryCell : CollectionItemView
    {
        private LinearLayout m_emptyLayout;
        private LinearLayout m_timeLayout;
        private LinearLayout m_jobLayout;
        private FrameLayout m_fromDateFrame;
        private FrameLayout m_toDateFrame;
        private FrameLayout m_jobFrame;
        private ImageView m_deleteIcon;
        private TextControl m_fromLabel;
        private TextControl m_toLabel;
        private readonly IStringService m_localiser;

        /// <summary>
        /// Re-read from BindContext on each access, so a handler sees whatever the cell is bound to
        /// at tap time rather than at inflate time; null when the context is not an availability
        /// entry.
        /// </summary>
        public ScheduleRequirementAvailabilityEntry Entry
        {
            get { return BindContext as ScheduleRequirementAvailabilityEntry; }
        }

        public ScheduleRequirementWeekEntryCell(Android.Content.Context context, object dataContext)
            : base(context, dataContext)
        {
           // Resolved once per cell from the global container; OnFinishInflate uses it for the
           // from and to label text.
           m_localiser = TinyIoCContainer.Current.Resolve<IStringService>();
        }

        protected override void OnFinishInflate()
        {
            base.OnFinishInflate();
            m_fromLabel = FindViewById<TextControl>(Resource.Id.fromLabel);
            m_toLabel = FindViewById<TextControl>(Resource.Id.toLabel);
            m_emptyLayout = FindViewById<LinearLayout>(Resource.Id.emptyRow);
            m_timeLayout = FindViewById<LinearLayout>(Resource.Id.timeRow);
            m_jobLayout = FindViewById<LinearLayout>(Resource.Id.jobRow);
            m_fromDateFrame = FindViewById<FrameLayout>(Resource.Id.fromDateFrame);
            m_toDateFrame = FindViewById<FrameLayout>(Resource.Id.toDateFrame);
            m_jobFrame = FindViewById<FrameLayout>(Resource.Id.jobFrame);
            m_deleteIcon = FindViewById<ImageView>(Resource.Id.deleteIcon);
            // Unlike the week cell's optional icon, these views are used without a null check, so
            // the layout must contain every id looked up above.
            m_fromDateFrame.Click += (sender, e) =>
            {
                if (Entry != null && Entry.CanEdit && CustomCommand1 != null && CustomCommand1.CanExecute(Entry))
                {
                    CustomCommand1.Execute(Entry);
                }
            };

            m_toDateFrame.Click += (sender, e) =>
            {
                if (Entry != null && Entry.CanEdit && CustomCommand2 != null && CustomCommand2.CanExecute(Entry))
                {
                    CustomCommand2.Execute(Entry);
                }
            };

            m_jobFrame.Click += (sender, e) =>
            {
                if (Entry != null && Entry.CanEdit && CustomCommand3 != null && CustomCommand3.CanExecute(Entry))
                {
                    CustomCommand3.Execute(Entry);
                }
            };

            m_deleteIcon.Click += (sender, e) =>
            {
                if (Entry != null && Entry.CanEdit && CustomCommand4 != null && CustomCommand4.CanExecute(Entry))
                {
                    CustomCommand4.Execute(Entry);
                }
            };

            m_fromLabel.Text = m_localiser.Get("manager_schedulerequirements_weekdata_from");
            m_toLabel.Text = m_localiser.Get("manager_schedulerequirements_weekdata_to");
        }

        public override void OnShow()
        {
            base.OnShow();
            // The job row needs both a job selection and no empty text; for example, an entry with
            // HasJobSelection false and no EmptyString shows only the time row.
            m_jobLayout.Visibility = Entry != null && Entry.HasJobSelection && string.IsNullOrEmpty(Entry.EmptyString) ? ViewStates.Visible : ViewStates.Gone;
            // Like the line above, a non-entry BindContext hides these rows.
            m_timeLayout.Visibility = Entry != null && string.IsNullOrEmpty(Entry.EmptyString) ? ViewStates.Visible : ViewStates.Gone;
            // For a bound entry with text in EmptyString, this row is shown exactly when the job
            // and time rows are hidden.
            m_emptyLayout.Visibility = Entry == null || string.IsNullOrEmpty(Entry.EmptyString) ? ViewStates.Gone : ViewStates.Visible;
        }
    }
}
