/*
 * Binding converter that describes a shift swap request's state in localised text, with wording
 * that depends on whether the request IsMine.
 */
using Consortium.Client.Core;
using PELDAVIK.WFM.API;
using PELDAVIK.WFM.API.Shared.Enums;
using System;
using TinyIoC;
using CalnoTec.Core.ESS.Models;

namespace CalnoTec.Core.ESS.Converters
{
    public class SwapShiftRequestToPendingTextConverter : BindingValueConverter<SwapShiftRequest, string>
    {
        protected override string Convert( SwapShiftRequest source, object parameter )
        {
			var stringService = TinyIoCContainer.Current.Resolve<IStringService>();
			// A null request shows an empty string.
			if (source == null)
				return String.Empty;

            switch (source.RequestedStatus)
            {
                case RequestStatus.Pending:
                    // For Pending with IsMine, the text is a format string with EmployeeName
                    // filled in as {0}; otherwise a fixed pending text is shown.
                    if (source.IsMine)
                    {
                        return String.Format(stringService.Get("shiftswap_schedule_pendingemployee"), source.EmployeeName);
                    }
                    return stringService.Get("shiftswap_schedule_pendingyour");
                case RequestStatus.PendingApproval:
                    return stringService.Get("shiftswap_schedule_pendingmanager");
                case RequestStatus.Approved:
                    return stringService.Get("shiftswap_schedule_approved");
                case RequestStatus.Cancelled:
                    return stringService.Get("shiftswap_schedule_cancelled");
                case RequestStatus.Denied:
                    return stringService.Get("shiftswap_schedule_declined");
                case RequestStatus.EmployeeDenied:
                    // EmployeeDenied follows the same pattern: when IsMine, EmployeeName is
                    // formatted into the employee-declined text; otherwise it shares the plain
                    // declined text with Denied.
                    if (source.IsMine)
                    {
                        return String.Format(stringService.Get("shiftswap_schedule_employeedeclined"), source.EmployeeName);
                    }
                    return stringService.Get("shiftswap_schedule_declined");
                case RequestStatus.Invalidated:
                    return stringService.Get("shiftswap_schedule_invalidated");
                case RequestStatus.ManagerDenied:
                    return stringService.Get("shiftswap_schedule_deniedbymanager");
                // Any status not listed shows an empty string, the same as a null request.
                default:
                    return String.Empty;
            }
        }
    }
}
