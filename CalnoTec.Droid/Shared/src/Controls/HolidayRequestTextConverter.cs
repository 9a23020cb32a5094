/*
 * Turns a RequestStatus into a localised label for data binding. It uses the same status groups as
 * the colour converters, so a request's label and colour agree.
 */
using Consortium.Client.Core;
using PELDAVIK.WFM.API;
using TinyIoC;

namespace CalnoTec.Droid.Shared.Controls
{
	public class HolidayRequestTextConverter : BindingValueConverter<RequestStatus, string>
	{
		protected override string Convert(RequestStatus source, object parameter)
		{
			// The string service is resolved from the container on every conversion instead of
			// being held in a field.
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
				case RequestStatus.Rejected:
					return localiser.Get("denied_type");

				// As in the colour converters: Rejected reads as denied, PendingApproval as pending.
				case RequestStatus.PendingApproval:
				case RequestStatus.MgrApproveCancelPending:
					return localiser.Get("pending_type");
			}

			// Any status not grouped above gets the generic unknown label instead of an empty
			// string.
			return localiser.Get("unknown_type");
		}
	}
}
