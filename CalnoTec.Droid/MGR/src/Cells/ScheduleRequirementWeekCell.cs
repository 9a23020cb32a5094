/*
 * Turns a tap on a week cell's delete icon into a run of the cell's first custom command, passing
 * the bound cycle week, but only when the bound context is a cycle week and the command allows it.
 */
using Android.Widget;
using Consortium.Client.Droid;
using Consortium.Controls.Droid;
using CalnoTec.Core.MGR.Models;

namespace CalnoTec.Droid.MGR.Cells
{
    public class ScheduleRequirementWeekCell : CollectionItemView
    {
        private ImageView m_deleteIcon;

        public ScheduleRequirementWeekCell(Android.Content.Context context, object dataContext)
            : base(context, dataContext)
        { 
        }

        protected override void OnFinishInflate()
        {
            base.OnFinishInflate();
            // The delete icon is optional in the layout; when it is absent no handler is attached
            // and the cell offers no delete action.
            m_deleteIcon = FindViewById<ImageView>(Resource.Id.deleteIcon);
            if (m_deleteIcon != null)
            {
                m_deleteIcon.Click += (sender, e) =>
                {
                    var weekentry = BindContext as EmployeeScheduleRequirementCycleWeek;
                    if (weekentry != null && CustomCommand1 != null && CustomCommand1.CanExecute(weekentry))
                    {
                        CustomCommand1.Execute(weekentry);
                    }
                };
            }
        }
    }
}
