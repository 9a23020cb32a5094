/*
 * Holds one time-off request in a single shape built from either a private or a public API model.
 * Both constructors copy the dates, whole-day flag, comment, type name, status, audits, ids and
 * timestamp, then fill an empty comment from the audit trail. The private model's status comes
 * from a cast of GetApprovalStatus, while the public model's StatusCode is assigned directly. The
 * parameterless constructor leaves every property at its default.
 */
using PELDAVIK.WFM.API.PELDAVIK.PublicAPI.ESS.Models;
using System;
using PELDAVIK.WFM.API.PELDAVIK.PrivateAPI.ESS.Models;

namespace PELDAVIK.WFM.API.Employee.Models
{
    public class PELDAVIKHolidayRequest
    {
        public long ID { get; set; }

        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public DateTime? SubmittedDate { get; set; }

        public bool ForWholeDays { get; set; }

        public PELDAVIKTimeOffAudit[] Audits { get; set; }

        public int? EmployeeID { get; set; }
        public string EmployeeFirstName { get; set; }
        public string EmployeeSecondName { get; set; }
        public string EmployeeNickName { get; set; }
        public string EmployeePrimaryJob { get; set; }

        public string RequestType { get; set; }
        public RequestStatus RequestStatus { get; set; }

        public int PayAdjustmentID { get; set; }

        public DateTime? LastModifiedTimestamp { get; set; }

        public string MainComment { get; set; }

        public PELDAVIKHolidayRequest()
        {
            
        }

        public PELDAVIKHolidayRequest(PELDAVIKEmployeeHolidayRequest request)
        {
            StartDate = request.Start;
            EndDate = request.End;
            ForWholeDays = request.IsTrackedAsWholeDays;
            MainComment = request.Comment;

            RequestType = request.PayAdjustmentName;

            // The value from GetApprovalStatus is cast straight to RequestStatus, so its numbering
            // has to line up with that enum's members.
            RequestStatus = (RequestStatus)request.GetApprovalStatus();

            Audits = request.Audits;

            ID = request.ID;
            PayAdjustmentID = request.PayAdjustmentID;
            LastModifiedTimestamp = request.LastModifiedTimestamp;
            EmployeeID = request.EmployeeID;

            // Unfortunately this data is not available in other resources so let's just use the Audits
            if (Audits != null && string.IsNullOrEmpty(MainComment))
            {
                // Each audit whose StatusCode is "r" overwrites MainComment, so the last match
                // wins: audits r "a", x "b", r "c" give "c". If no audit matches, the comment
                // keeps its null or empty value.
                foreach(var Audit in Audits)
                {
                    if (Audit.StatusCode == "r")
                    {
                        MainComment = Audit.Comment;
                    }
                }
            }
        }

        // Public API serivce
        public PELDAVIKHolidayRequest(PELDAVIK.PublicAPI.ESS.Models.PELDAVIKMyTimeOffRequest request)
        {
            StartDate = request.Start;
            EndDate = request.End;
            ForWholeDays = request.IsTrackedAsWholeDays;
            MainComment = request.Comment;

            RequestType = request.TimeOffTypeName;

            // StatusCode is assigned without a cast, unlike in the private-model constructor.
            RequestStatus = request.StatusCode;

            Audits = request.Audits;

            ID = request.MyTimeOffId;
            PayAdjustmentID = request.TimeOffTypeId;
            LastModifiedTimestamp = request.LastModifiedTimestamp;
            EmployeeID = request.EmployeeId;

            // Unfortunately this data is not available in other resources so let's just use the Audits
            if (Audits != null && string.IsNullOrEmpty(MainComment))
            {
                // This is the same fallback as above: the last audit with StatusCode "r" supplies
                // the comment.
                foreach (var Audit in Audits)
                {
                    if (Audit.StatusCode == "r")
                    {
                        MainComment = Audit.Comment;
                    }
                }
            }
        }
    }
}
