/*
 * Shows a section title in the shift list. OnFinishInflate finds the title TextView and binds its
 * Text directly to ShiftSection.Title.
 */
using Android.Content;
using Android.Widget;
using Consortium.Client.Core;
using Consortium.Controls.Droid;
using CalnoTec.Core.MGR.Models.Schedule;

namespace CalnoTec.Droid.MGR.Cells
{
    public class ManagerShiftItemHeaderCell : CollectionItemView
    {
        #region Fields

        TextView m_sectionTitle;

        #endregion

        #region Constructor

        public ManagerShiftItemHeaderCell(Context context, object dataContext)
            : base(context, dataContext)
        {

        }

        #endregion

        #region Conglomerate Construction

        protected override void OnFinishInflate()
        {
            base.OnFinishInflate();

            m_sectionTitle = FindViewById<TextView>(Resource.Id.shift_section_title);

            var set = this.CreateBindingSet<ManagerShiftItemHeaderCell, ShiftSection>();

            // The binding targets the TextView itself rather than a property of the cell, so no
            // setter is needed.
            set.Bind(m_sectionTitle).For(v => v.Text).To(vm => vm.Title);

            set.Apply();
        }

        #endregion
    }
}
