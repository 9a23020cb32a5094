/*
 * Sets up a read-only week view of employee schedule requirements. It finds the week control in
 * the layout and registers its entry and section cell types. Unlike the other views here, it does
 * not override AttachTarget.
 */
using Android.OS;
using Android.Views;
using CalnoTec.Droid.Shared.Cells;
using CalnoTec.Droid.Shared.Controls;

namespace CalnoTec.Droid.MGR.Views
{
    /// <summary>
    /// Availability Approval Week Detail View.
    /// </summary>
    public class ManagerAvailabilityApprovalWeekDetailView : Consortium.Client.Droid.ConsortiumFragment
    {
        private EmployeeScheduleRequirementsWeekControl m_weekDetailControl;

        public ManagerAvailabilityApprovalWeekDetailView() : base(Resource.Layout.ManagerAvailabilityApprovalWeekDetailView)
        {
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);

            m_weekDetailControl = view.FindViewById<EmployeeScheduleRequirementsWeekControl>(Resource.Id.weekDetailControl);

            // Both cell types are read-only variants, so this screen displays requirements without
            // editing them.
            m_weekDetailControl.RegisterView<EmployeeScheduleRequirementWeekEntryReadOnlyCell>();
            m_weekDetailControl.RegisterSection<EmployeeScheduleRequirementWeekSectionReadOnlyCell>();
        }
    }
}
