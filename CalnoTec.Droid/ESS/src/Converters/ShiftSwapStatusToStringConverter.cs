/*
 * Turns a shift swap request's RequestedStatus into localised status text for display. For some
 * statuses the text depends on whether the request is the viewer's own (IsMine), and one status
 * formats the employee name into the text. The string service is resolved on each conversion. Any
 * status not listed gives an empty string.
 */
using Consortium.Client.Core;
using System;
using Consortium.Client.Droid;
using Consortium.App.Core;
using CalnoTec.Core.ESS.Models;
using TinyIoC;

namespace CalnoTec.Droid.ESS.Converters
{
	public class ShiftSwapStatusToStringConverter : BindingValueConverter<SwapShiftRequest, string>
	{
        protected override string Convert(SwapShiftRequest source, object parameter)
        {
            var localiser = TinyIoCContainer.Current.Resolve<IStringService>();
            switch(source.RequestedStatus)
            {
                case PELDAVIK.WFM.API.RequestStatus.Approved:
                    return localiser.Get("shiftswap_requests_approved");
                // Both of these statuses display the same pending-manager text.
                case PELDAVIK.WFM.API.RequestStatus.Cancelled:
                case PELDAVIK.WFM.API.RequestStatus.ACCEPTED:
                    return localiser.Get("shiftswap_requests_pendingmanager");
                case PELDAVIK.WFM.API.RequestStatus.InProgress:
                    // For the same status, the person who made the request sees a pending-employee
                    // message and the other party sees a pending-me message.
                    return source.IsMine ? localiser.Get("shiftswap_requests_pendingemployee") : localiser.Get("shiftswap_requests_pendingme");
                // A cancelled swap comes as "x" (GetApprovalStatus: HistoricalError).
                case PELDAVIK.WFM.API.RequestStatus.HistoricalError:
                    return localiser.Get("shiftswap_requests_deleted");
                case PELDAVIK.WFM.API.RequestStatus.DeniedM:
                    return localiser.Get("shiftswap_requests_denied");
                // DeniedME and Deleted share the denied-by-manager text.
                case PELDAVIK.WFM.API.RequestStatus.DeniedME:
                // A swap the manager denied comes as "d" (GetApprovalStatus: Deleted, the value of ManagerDenied).
                case PELDAVIK.WFM.API.RequestStatus.Deleted:
                    return localiser.Get("shiftswap_requests_deniedmanager");
                case PELDAVIK.WFM.API.RequestStatus.Rejected:
                    // A swap declined by the employee asked comes as "r"; that employee reads it as denied.
                    if (!source.IsMine)
                        return localiser.Get("shiftswap_requests_denied");
                    // The viewer's own rejected request falls through to the DeniedMS case, so it
                    // reads as denied by the named employee.
                    goto case PELDAVIK.WFM.API.RequestStatus.DeniedMS;
                case PELDAVIK.WFM.API.RequestStatus.DeniedMS:
                    // EmployeeName is formatted into the localised template's placeholder.
                    return string.Format(localiser.Get("shiftswap_requests_deniedemployee"), source.EmployeeName);
				case PELDAVIK.WFM.API.RequestStatus.Invalidated:
                    return localiser.Get("shiftswap_requests_invalidated");
				default:
                    return string.Empty;
            }
        }
    }
}
