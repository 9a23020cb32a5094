/*
 * Shows an employee's jobs in a table that groups rows under sortable section headers. The
 * fragment attaches under ConsortiumDrawerView, and its setup only registers the table's cell
 * types.
 */
using System;
using Android.OS;
using Android.Views;
using Consortium.Client.Droid;
using Consortium.Controls.Droid;
using CalnoTec.Droid.MGR.Cells;
using CalnoTec.Droid.Shared.Cells;

namespace CalnoTec.Droid.MGR.Views
{
    /// <summary>
    /// Manager Employee Details Job List View.
    /// </summary>
    public class ManagerEmployeeDetailsJobListView : ConsortiumFragment
    {
        public ManagerEmployeeDetailsJobListView() : base(Resource.Layout.ManagerEmployeeDetailsJobListView) { }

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

            var jobsTable = view.FindViewById<CollectionControl>(Resource.Id.jobsTable);
            // Rows use EmployeeDetailsEditJobCell and headers use SortableSectionCell. These
            // registrations must be made for this table before it can show its items.
            jobsTable.RegisterView<EmployeeDetailsEditJobCell>();
            jobsTable.RegisterSection<SortableSectionCell>();
        }
    }
}
