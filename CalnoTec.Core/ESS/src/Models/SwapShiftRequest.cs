using System;
using System.Linq;
using Consortium.Controls.Core;
using PELDAVIK.WFM.API;

using Newtonsoft.Json;
using CalnoTec.Core.ESS.Converters;

namespace CalnoTec.Core.ESS.Models
{
    /// <summary>
    /// Represents a shift swap request/approval card content.
    /// </summary>
    public class SwapShiftRequest
    {
        /// <summary>
        /// The ID of the swap request.
        /// </summary>
        public int SwapID { get; set; }

        /// <summary>
        /// The employee name - on a requested swap it will be the receiver.
        /// On a pending approval it will be the requester.
        /// </summary>
        public string EmployeeName { get; set; }

        /// <summary>
        /// The swap status.
        /// Approved - shifts have been swapped.
        /// Requested - awaiting swap approval.
        /// Rejected - the shift swap has been rejected.
        /// </summary>
        public RequestStatus RequestedStatus { get; set; }

        /// <summary>
        /// The date that the shift swap was made for.
        /// </summary>
        public DateTime StartOfWeek { get; set; }

        /// <summary>
        /// The shift that is being swapped away from.
        /// </summary>
        public PELDAVIKRequestShiftSwapScheduleDetail OriginalShift { get; set; }

        /// <summary>
        /// The shift that is being swapped towards.
        /// </summary>
        public PELDAVIKRequestShiftSwapScheduleDetail RequestedShift { get; set; }

        /// <summary>
        /// The original schedule - both shifts that are involved.
        /// </summary>
        private PELDAVIKRequestShiftSwapScheduleDetail[] Schedule { get; set; }

        /// <summary>
        /// Flag to indicate if this request is the employees request.
        /// </summary>
        public bool IsMine { get; set; }

        /// <summary>
        /// Indicator to the UI that there is nothing to display on this row, will be displayed with an alternative background.
        /// </summary>
        [JsonIgnore]
        public string EmptyString { get; set; }

        /// <summary>
        /// Default constructor.
        /// </summary>
        public SwapShiftRequest()
        {
        }

        /// <summary>
        /// Constructor based on the data from a request.
        /// </summary>
        /// <param name="request">The request information.</param>
        public SwapShiftRequest(PELDAVIKRequestedShiftSwap request)
        {
            // Populate the simple fields.
            this.SwapID = request.SwapID;
            // The name goes through LimitSurnameConverter before it is stored, so EmployeeName
            // never holds the raw name from the request.
            this.EmployeeName = LimitSurnameConverter.Convert(request.SwappeeName);
            this.RequestedStatus = (RequestStatus)request.GetApprovalStatus();
            this.StartOfWeek = request.StartOfWeek;
            this.IsMine = true;

            // Do we have LostShift and GainedShift fields with data.
            if (request.LostShift != null && request.GainedShift != null)
            {
                // When both LostShift and GainedShift are present they are used directly and
                // Schedule stays null, so BuildContextShifts never runs for this request.
                this.RequestedShift = request.GainedShift;
                this.OriginalShift = request.LostShift;
            }
            else
            {
                // Build the schedule list.
                this.Schedule = this.BuildSchedule(request);

                // Determine which shift relates to the status we are requesting.
                this.BuildContextShifts();
            }
        }

        /// <summary>
        /// Constructor based on the data from a shift swap approval.
        /// </summary>
        /// <param name="approval">The approval information.</param>
        public SwapShiftRequest(PELDAVIKPendingApprovalShiftSwap approval)
        {
            // Populate the simple fields.
            this.SwapID = approval.SwapID;
            this.EmployeeName = LimitSurnameConverter.Convert(approval.SwapperName);
            this.RequestedStatus = (RequestStatus)approval.GetApprovalStatus();
            this.StartOfWeek = approval.StartOfWeek;
            this.IsMine = false;

            // Same precedence as the request constructor: directly attached shifts win over
            // PendingApprovalShifts.
            if (approval.LostShift != null && approval.GainedShift != null)
            {
                this.RequestedShift = approval.GainedShift;
                this.OriginalShift = approval.LostShift;
            }
            else
            {
                // Build the schedule list.
                this.Schedule = approval.PendingApprovalShifts;

                // Determine which shift relates to the status we are requesting.
                this.BuildContextShifts();
            }
        }

        /// <summary>
        /// Builds the context shifts RequestedShift, OriginalShift based on the schedule.
        /// </summary>
        private void BuildContextShifts()
        {
            // Schedule can be null here, for example when PendingApprovalShifts is null, and then
            // both context shifts stay null.
            if (this.Schedule != null)
            {
                // If several entries share a type code, the last one in the array wins.
                foreach (var shift in this.Schedule)
                {
                    // Entries with any code other than "s" or "r" are ignored, so either context
                    // shift may stay null.
                    if (shift.TypeCode == "s")
                    {
                        this.RequestedShift = shift;
                    }
                    else if (shift.TypeCode == "r")
                    {
                        this.OriginalShift = shift;
                    }
                }
            }
        }

        /// <summary>
        /// Returns an empty array rather than null when there is no data, so BuildContextShifts
        /// leaves both context shifts null.
        /// </summary>
        private PELDAVIKRequestShiftSwapScheduleDetail[] BuildSchedule(PELDAVIKRequestedShiftSwap request)
        {
            // This support is if the context is the employees own requests.
            if (request.RequestedByMeShifts != null)
            {
                // RequestedByMeShifts takes precedence over the directly attached shifts whenever
                // it is non-null, even if it is empty.
                return request.RequestedByMeShifts;
            }

            // If the context is for the swap requests against the employee they are directly attached.
            if (request.LostShift != null && request.GainedShift != null)
            {
                // The constructor only calls this when one of the two shifts is null, so from
                // there this branch is never reached.
                return new PELDAVIKRequestShiftSwapScheduleDetail[]
                    {
                        request.GainedShift, 
                        request.LostShift 
                    };
            }

            // There is no context data to build a schedule.
            return new PELDAVIKRequestShiftSwapScheduleDetail[0];
        }
    }
}
