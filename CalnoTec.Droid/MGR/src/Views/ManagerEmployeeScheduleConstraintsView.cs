/*
 * Reuses ScheduleConstraintsView with its own layout and registers the cell type for that layout's
 * constraints table.
 */
using Android.OS;
using Android.Views;
using Consortium.Controls.Droid;
using CalnoTec.Droid.Shared.Cells.Availability;
using CalnoTec.Droid.Shared.Views;

namespace CalnoTec.Droid.MGR.Views
{
    /// <summary>
    /// Manager Employee Schedule Constraint View.
    /// </summary>
    public class ManagerEmployeeScheduleConstraintsView : ScheduleConstraintsView
    {

        public ManagerEmployeeScheduleConstraintsView() : base(Resource.Layout.ManagerEmployeeScheduleConstraintsView) { }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            // The base setup runs first, and then the table found in this layout gets
            // EmployeeScheduleConstraintCell as its row type.
            base.OnViewCreated(view, savedInstanceState);
            var table = view.FindViewById<CollectionControl>(Resource.Id.scheduleConstraintsTable);
            table.RegisterView<EmployeeScheduleConstraintCell>();
        }
    }
}
