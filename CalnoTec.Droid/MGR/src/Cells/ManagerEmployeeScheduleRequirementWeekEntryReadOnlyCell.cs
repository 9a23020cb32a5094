/*
 * Read-only cell that shows the start and end times of one bound time-span entry. The two text
 * controls are found during inflation and filled in each time the base class calls OnShow.
 */
using Android.Content;
using Android.Views;
using Consortium.Client.Core;
using Consortium.Controls.Droid;
using CalnoTec.Core.MGR;
using CalnoTec.Core.Services.Abstract;

namespace CalnoTec.Droid.MGR.Cells
{
    public class ManagerEmployeeScheduleRequirementWeekEntryReadOnlyCell : CollectionItemView
    {
        private TextControl m_fromDateText;
        private TextControl m_toDateText;

        /// <summary>
        /// Casts BindContext; the result is null when the cell is bound to anything else, which
        /// OnShow checks before use.
        /// </summary>
        public TimeSpanEntry Entry
        {
            get { return BindContext as TimeSpanEntry; }
        }

        public ManagerEmployeeScheduleRequirementWeekEntryReadOnlyCell(Context context, object dataContext): base(context, dataContext)
        {

        }

        protected override void OnFinishInflate()
        {
            base.OnFinishInflate();

            m_fromDateText = FindViewById<TextControl>(Resource.Id.fromDateText);
            m_toDateText = FindViewById<TextControl>(Resource.Id.toDateText);
        }


        public override void OnShow()
        {
            base.OnShow();

            if (Entry != null)
            {
                if (Entry.Start.HasValue)
                {
                    // The escaped colon is a literal, so a value of 9 hours 5 minutes prints as
                    // 09:05. A missing Start or End leaves that control's previous text in place
                    // rather than clearing it.
                    m_fromDateText.Text = Entry.Start.Value.ToString(@"hh\:mm");
                }
            }

            if (Entry != null)
            {
                if (Entry.End.HasValue)
                {
                    m_toDateText.Text = Entry.End.Value.ToString(@"hh\:mm");
                }
            }
        }
    }
}
