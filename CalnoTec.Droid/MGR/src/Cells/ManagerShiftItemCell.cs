/*
 * Shows a shift item's title and time in two TextViews from the inflated layout. The properties
 * exist only as binding targets: their getters return an empty string and their setters write
 * straight to the views. The views are looked up before the bindings are applied, so the setters
 * have targets when the first values arrive.
 */
using Android.Content;
using Android.Views;
using Android.Widget;
using Consortium.Client.Core;
using Consortium.Controls.Droid;
using CalnoTec.Core.MGR.Models.Schedule;

namespace CalnoTec.Droid.MGR.Cells
{
    public class ManagerShiftItemCell : CollectionItemView
    {
        #region Fields

        TextView m_shiftJobName;
        TextView m_shiftJobTime;

        #endregion

        #region Properties

        public string TypeText
        {
            get { return string.Empty; }
            // This writes to the job name view, so it needs OnFinishInflate to have found that
            // view first.
            set { m_shiftJobName.Text = value; }
        }

        public string TimeText
        {
            get { return string.Empty; }
            set { m_shiftJobTime.Text = value; }
        }

        #endregion

        #region Constructor

        public ManagerShiftItemCell(Context context, object dataContext)
            : base(context, dataContext)
        {

        }

        #endregion

        #region Conglomerate Construction

        protected override void OnFinishInflate()
        {
            base.OnFinishInflate();

            m_shiftJobName = FindViewById<TextView>(Resource.Id.shift_job_name);
            m_shiftJobTime = FindViewById<TextView>(Resource.Id.shift_job_time);

            // The bindings use ShiftItem as the source type: Title drives TypeText and Time drives
            // TimeText.
            var set = this.CreateBindingSet<ManagerShiftItemCell, ShiftItem>();

            set.Bind(this).For(v => v.TypeText).To(vm => vm.Title);
            set.Bind(this).For(v => v.TimeText).To(vm => vm.Time);

            set.Apply();
        }

        #endregion
    }
}
