using Android.Content;
using Consortium.Controls.Droid;

namespace CalnoTec.Droid.Shared.Cells.Availability
{
	/// <summary>A week of the availability rotation, shown by its layout's bindings.</summary>
	public class EmployeeScheduleRequirementsWeekCell : CollectionItemView
	{
		public EmployeeScheduleRequirementsWeekCell(Context context, object dataContext) : base(context, dataContext)
		{
		}
	}

	/// <summary>A day's (or the week's) minimum and maximum hours, shown by its layout's bindings.</summary>
	public class EmployeeScheduleConstraintCell : CollectionItemView
	{
		public EmployeeScheduleConstraintCell(Context context, object dataContext) : base(context, dataContext)
		{
		}
	}
}
