/*
 * Binding converter that turns an EmployeeScheduleRequirementStatus into localised request-status
 * text. Unlike the other string converters here, it resolves the string service from TinyIoC on
 * every conversion and keeps no static copy.
 */
using Consortium.Client.Core;
using PELDAVIK.WFM.API.Shared.Enums;
using System;
using TinyIoC;

namespace CalnoTec.Core.ESS.Converters
{
    public class EmployeeAvailabilityRequestStatusConverter : BindingValueConverter<EmployeeScheduleRequirementStatus, string>
    {
        protected override string Convert(EmployeeScheduleRequirementStatus source, object parameter)
        {
            var stringService = TinyIoCContainer.Current.Resolve<IStringService>();
            if (stringService == null)
            {
                stringService = TinyIoCContainer.Current.Resolve<IStringService>();
            }

            // Approved, Denied, Cancelled and Expired have their own keys. Awaiting and any other
            // value show the awaiting-approval text, so an unrecognised status reads as still
            // pending.
            switch (source)
            {
                case EmployeeScheduleRequirementStatus.Approved:
                    return stringService.Get("employeeSchedulerequirement_request_status_approved");
                case EmployeeScheduleRequirementStatus.Denied:
                    return stringService.Get("employeeSchedulerequirement_request_status_denied");
                case EmployeeScheduleRequirementStatus.Cancelled:
                    return stringService.Get("employeeSchedulerequirement_request_status_cancelled");
                case EmployeeScheduleRequirementStatus.Expired:
                    return stringService.Get("employeeSchedulerequirement_request_status_expired");
                case EmployeeScheduleRequirementStatus.Awaiting:
                default:
                    return stringService.Get("employeeSchedulerequirement_request_status_awaitingapproval");
            }
        }
    }
}
