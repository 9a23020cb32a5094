/*
 * Request body for creating an availability request. It carries status, request and status-update
 * details, a start and optional end, a comment, a rank and a list of availability ranges.
 */
using System;
using PELDAVIK.WFM.API.Common.RequestBody;
using PELDAVIK.WFM.API.Shared.Models.Employee.Availability;
using System.Collections.Generic;

namespace PELDAVIK.WFM.API.Shared.Models.TimeOff
{
    public class PELDAVIKEmployeeCreateAvailabilityRequest : ESSRequestBody
    {
        public int ID { get; set; }
        public string Status { get; set; }
        public DateTime? RequestedTimestamp { get; set; }
        public DateTime Start { get; set; }
        public DateTime? End { get; set; }
        public int LastStatusUpdateUserID { get; set; }
        public string LastStatusUpdateUserName { get; set; }
        public DateTime? LastStatusUpdateTimestamp { get; set; }
        public string Comment { get; set; }
        public int Rank { get; set; }
        public List<PELDAVIKAvailabilityRequestRange> AvailabilityRequestRange { get; set; }

        /// <summary>
        /// The list is created here so callers can add ranges right away without a null check.
        /// </summary>
        public PELDAVIKEmployeeCreateAvailabilityRequest()
        {
            this.AvailabilityRequestRange = new List<PELDAVIKAvailabilityRequestRange>();
        }
    }
}
