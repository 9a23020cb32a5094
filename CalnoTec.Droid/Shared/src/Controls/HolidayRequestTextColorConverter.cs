/*
 * Picks the text colour drawn over a holiday request's status cell, for data binding. The two
 * pending statuses return black, and every other status returns white, including any status not
 * listed.
 */
using Consortium.Client.Core;
using PELDAVIK.WFM.API;
using Android.Graphics;
using Android.App;

namespace CalnoTec.Droid.Shared.Controls
{
	public class HolidayRequestTextColorConverter : BindingValueConverter<RequestStatus, Color>
	{
		protected override Color Convert(RequestStatus source, object parameter)
		{
			switch (source)
			{
				case RequestStatus.Approved:
					return Color.White;
				case RequestStatus.Cancelled:
				case RequestStatus.MgrCancelPending:
					return Color.White;

				case RequestStatus.Denied:
				case RequestStatus.MgrDeniedCancel:
				case RequestStatus.NoBalance:
				case RequestStatus.Rejected:
					return Color.White;
				
				// These are the only cases that return black; the groups above all return the same
				// white as the fallback.
				case RequestStatus.PendingApproval:
				case RequestStatus.MgrApproveCancelPending:
					return Color.Black;
			}

			return Color.White;
		}
	}
}
