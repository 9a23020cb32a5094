using Consortium.Client.Core;
using PELDAVIK.WFM.API;
using TinyIoC;

namespace CalnoTec.Droid.Shared.Controls
{
	public class HolidayRequestTextConverter : BindingValueConverter<RequestStatus, string>
	{
		protected override string Convert(RequestStatus source, object parameter)
		{
			// The localiser is resolved from the container on every conversion.
			var localiser = TinyIoCContainer.Current.Resolve<IStringService>();

			switch (source)
			{
				case RequestStatus.Approved:
					return localiser.Get("approved_type");

				case RequestStatus.Cancelled:
				case RequestStatus.MgrCancelPending:
					return localiser.Get("deleted_type");

				case RequestStatus.Denied:
				case RequestStatus.MgrDeniedCancel:
				case RequestStatus.NoBalance:
					return localiser.Get("denied_type");

				// PendingApproval and Rejected have no case here, so they show the unknown text.
				case RequestStatus.MgrApproveCancelPending:
					return localiser.Get("pending_type");
			}

			return localiser.Get("unknown_type");
		}
	}
}
