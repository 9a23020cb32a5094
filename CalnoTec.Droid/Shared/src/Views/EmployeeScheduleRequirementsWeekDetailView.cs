/*
 * Shows a read-only week of employee schedule requirements in one
 * EmployeeScheduleRequirementsWeekControl, whose entry and section cell types are registered once
 * the fragment's view exists.
 */
using Android.Animation;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Consortium.Client.Core;
using Consortium.Client.Droid;
using CalnoTec.Core.ViewModels;
using CalnoTec.Droid.Shared.Cells;
using CalnoTec.Droid.Shared.Controls;

namespace CalnoTec.Droid.Shared.Views
{
    public class EmployeeScheduleRequirementsWeekDetailView : ConsortiumFragment
    {
        private EmployeeScheduleRequirementsWeekControl m_weekDetailControl;

        public EmployeeScheduleRequirementsWeekDetailView() : base(Resource.Layout.EmployeeScheduleRequirementsWeekDetailView)
        {
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);

            m_weekDetailControl = view.FindViewById<EmployeeScheduleRequirementsWeekControl>(Resource.Id.weekDetailControl);
            // Both entries and section headers are drawn with read-only cell types.
            m_weekDetailControl.RegisterView<EmployeeScheduleRequirementWeekEntryReadOnlyCell>();
            m_weekDetailControl.RegisterSection<EmployeeScheduleRequirementWeekSectionReadOnlyCell>();
        }
    }
}
