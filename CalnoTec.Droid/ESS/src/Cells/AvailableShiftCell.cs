using Android.Content;
using Android.Views;
using Consortium.Controls.Droid;
using PELDAVIK.WFM.API.Models;

namespace CalnoTec.Droid.ESS.Cells
{
	/// <summary>
	/// An open shift of Available Shifts: its date, times and jobs; the placeholder row of a day with none
	/// (no ShiftID) shows its empty message alone.
	/// </summary>
	public class AvailableShiftCell : CollectionItemView
	{
		public AvailableShiftCell(Context context, object dataContext) : base(context, dataContext)
		{
		}

		public override void OnShow()
		{
			base.OnShow();
			var placeholder = string.IsNullOrEmpty((BindContext as AvailableShift)?.ShiftID);
			SetShown(Resource.Id.start, !placeholder);
			SetShown(CalnoTec.Droid.Shared.Resource.Id.time, !placeholder);
			SetShown(Resource.Id.job, !placeholder);
			SetShown(Resource.Id.emptyText, placeholder);
		}

		private void SetShown(int id, bool shown)
		{
			var view = FindViewById(id);
			if (view != null)
				view.Visibility = shown ? ViewStates.Visible : ViewStates.Gone;
		}
	}
}
