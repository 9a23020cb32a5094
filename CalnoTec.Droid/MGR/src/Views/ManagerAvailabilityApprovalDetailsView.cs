/*
 * Shows a read-only breakdown of an employee's weekly schedule requirements, using a table of
 * weeks and a detail control whose entries and section headers are read-only cells.
 */
using System;
using Android.Views;
using Consortium.Client.Droid;
using Android.OS;
using Consortium.Controls.Droid;
using CalnoTec.Droid.Shared.Cells.Availability;
using CalnoTec.Droid.Shared.Controls;
using CalnoTec.Droid.Shared.Cells;

namespace CalnoTec.Droid.MGR.Views
{
    public class ManagerAvailabilityApprovalDetailsView : ConsortiumFragment
    {
        CollectionControl m_weeksTable;
        EmployeeScheduleRequirementsWeekControl m_weekDetailControl;

        public ManagerAvailabilityApprovalDetailsView() : base(Resource.Layout.ManagerAvailabilityApprovalDetailsView)
        {
        }

        public override Type AttachTarget
        {
            get
            {
                return typeof(ConsortiumDrawerView);
            }
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);

            // This fragment creates no binding set of its own; its only setup is the cell
            // registration below.
            m_weeksTable = view.FindViewById<CollectionControl>(Resource.Id.weeksTable);
            m_weeksTable.RegisterView<EmployeeScheduleRequirementsWeekCell>();

            // The detail control gets read-only entry and section cells, separate from the week
            // cell used by the weeks table.
            m_weekDetailControl = view.FindViewById<EmployeeScheduleRequirementsWeekControl>(Resource.Id.weekDetailControlThing);
            m_weekDetailControl.RegisterView<EmployeeScheduleRequirementWeekEntryReadOnlyCell>();
            m_weekDetailControl.RegisterSection<EmployeeScheduleRequirementWeekSectionReadOnlyCell>();
        }
    }
}
