/*
 * Describes one availability record with two forms of status: StatusCode in the PELDAVIK numbering
 * and Status in the app's enum. Each non-default constructor copies the dates and the last
 * updating user from a source record, sets StatusCode, and then derives Status from it, so
 * StatusCode must be assigned first. One source type already carries a numeric StatusCode. The
 * other carries a text status, which GetStatusCodeForDetail matches against the enum names.
 */
using PELDAVIK.WFM.API.Shared.Enums;
using PELDAVIK.WFM.API.Shared.Models.TimeOff;
using System;

namespace PELDAVIK.WFM.API.Shared.Models.Employee.Availability
{
    public class PELDAVIKEmployeeAvailabilityData : PELDAVIKMessageBase
    {
        public PELDAVIKEmployeeScheduleRequirementStatus StatusCode { get; set; }

        public EmployeeScheduleRequirementStatus Status { get; set; }

        public DateTime? LastStatusUpdateTimestamp { get; set; }

        public DateTime? StartDate { get; set; }

        public DateTime? EndDate { get; set; }

        public string LastStatusUpdateUserID { get; set; }

        public DateTime? RequestedTimestamp { get; set; }

        public PELDAVIKEmployeeAvailabilityData() { }


        /// <summary>
        /// StatusCode is taken as it comes, so any numeric value, even one outside the enum,
        /// reaches the switch below.
        /// </summary>
        public PELDAVIKEmployeeAvailabilityData(PELDAVIKEmployeeAvailablilityRequestData detailData)
        {
            StatusCode = detailData.StatusCode;
            LastStatusUpdateTimestamp = detailData.LastStatusUpdateTimestamp;
            EndDate = detailData.EndDate;
            StartDate = detailData.StartDate;
            RequestedTimestamp = detailData.RequestedTimestamp;
            LastStatusUpdateUserID = detailData.LastStatusUpdateUserID;

            switch (StatusCode)
            {
                case PELDAVIKEmployeeScheduleRequirementStatus.Approved:
                    Status = EmployeeScheduleRequirementStatus.Approved;
                    break;
                case PELDAVIKEmployeeScheduleRequirementStatus.Denied:
                    Status = EmployeeScheduleRequirementStatus.Denied;
                    break;
                case PELDAVIKEmployeeScheduleRequirementStatus.Cancelled:
                    Status = EmployeeScheduleRequirementStatus.Cancelled;
                    break;
                case PELDAVIKEmployeeScheduleRequirementStatus.Expired:
                    Status = EmployeeScheduleRequirementStatus.Expired;
                    break;
                // This default covers Requested and any value outside the enum, such as 0, and
                // gives AwaitingApproval.
                default:
                    Status = EmployeeScheduleRequirementStatus.AwaitingApproval;
                    break;
            }
        }

        public PELDAVIKEmployeeAvailabilityData(PELDAVIKEmployeeCreateAvailabilityRequest detailData)
        {
            // The text status becomes a code first. A null Status throws from ToLower before any
            // later field is set.
            StatusCode = GetStatusCodeForDetail(detailData.Status);
            LastStatusUpdateTimestamp = detailData.LastStatusUpdateTimestamp;
            EndDate = detailData.End;
            StartDate = detailData.Start;
            RequestedTimestamp = detailData.RequestedTimestamp;
            LastStatusUpdateUserID = detailData.LastStatusUpdateUserID.ToString();

            // Same mapping as in the first constructor, so a change to one switch must be made in
            // both.
            switch (StatusCode)
            {
                case PELDAVIKEmployeeScheduleRequirementStatus.Approved:
                    Status = EmployeeScheduleRequirementStatus.Approved;
                    break;
                case PELDAVIKEmployeeScheduleRequirementStatus.Denied:
                    Status = EmployeeScheduleRequirementStatus.Denied;
                    break;
                case PELDAVIKEmployeeScheduleRequirementStatus.Cancelled:
                    Status = EmployeeScheduleRequirementStatus.Cancelled;
                    break;
                case PELDAVIKEmployeeScheduleRequirementStatus.Expired:
                    Status = EmployeeScheduleRequirementStatus.Expired;
                    break;
                default:
                    Status = EmployeeScheduleRequirementStatus.AwaitingApproval;
                    break;
            }
        }

        /// <summary>
        /// Compares case-insensitively against the enum names, so "APPROVED" and "approved" both
        /// give Approved. No branch tests Denied: "Denied", an empty string or unknown text such as
        /// "Pending" all return Denied, and the derived Status is then Denied as well.
        /// </summary>
        private PELDAVIKEmployeeScheduleRequirementStatus GetStatusCodeForDetail(string status)
        {
            if (status.ToLower().Equals(PELDAVIKEmployeeScheduleRequirementStatus.Requested.ToString().ToLower()))
            {
                return PELDAVIKEmployeeScheduleRequirementStatus.Requested;
            }
            else if (status.ToLower().Equals(PELDAVIKEmployeeScheduleRequirementStatus.Approved.ToString().ToLower()))
            {
                return PELDAVIKEmployeeScheduleRequirementStatus.Approved;
            }
            else if (status.ToLower().Equals(PELDAVIKEmployeeScheduleRequirementStatus.Cancelled.ToString().ToLower()))
            {
                return PELDAVIKEmployeeScheduleRequirementStatus.Cancelled;
            }
            else if (status.ToLower().Equals(PELDAVIKEmployeeScheduleRequirementStatus.Expired.ToString().ToLower()))
            {
                return PELDAVIKEmployeeScheduleRequirementStatus.Expired;
            }
            else
            {
                return PELDAVIKEmployeeScheduleRequirementStatus.Denied;
            }
        }
    }
}
