/*
 * Maps a holiday request's RequestStatus to a background colour from the app's colour resources,
 * for use in data binding. Statuses fall into four groups: approved, deleted, denied and pending.
 * Any status not listed in the switch falls through to white.
 */
using Consortium.Client.Core;
using PELDAVIK.WFM.API;
using Android.Graphics;
using Android.App;

namespace CalnoTec.Droid.Shared.Controls
{
	public class HolidayRequestColorConverter : BindingValueConverter<RequestStatus, Color>
	{
		protected override Color Convert(RequestStatus source, object parameter)
		{
			switch (source)
			{
				case RequestStatus.Approved:
					return Application.Context.Resources.GetColor(Resource.Color.approved_holiday);
				
				case RequestStatus.Cancelled:
				case RequestStatus.MgrCancelPending:
					return Application.Context.Resources.GetColor(Resource.Color.deleted_holiday);

				case RequestStatus.Denied:
				case RequestStatus.MgrDeniedCancel:
				case RequestStatus.NoBalance:
				case RequestStatus.Rejected:
					return Application.Context.Resources.GetColor(Resource.Color.denied_holiday);

				case RequestStatus.PendingApproval:
				case RequestStatus.MgrApproveCancelPending:
					return Application.Context.Resources.GetColor(Resource.Color.pending_holiday);
			}
			
			// Reached only for a status outside the four groups, so such a status renders on a
			// white background.
			return Color.White;
		}
	}
}
