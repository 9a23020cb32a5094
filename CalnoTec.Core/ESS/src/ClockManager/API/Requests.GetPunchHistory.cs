using System;
using CalnoTec.Core.ESS.ClockManager.DTO;
using System.Collections.Generic;
using Siesta;

namespace CalnoTec.Core.ESS.ClockManager.API
{
    /// <summary>
    /// Every filter is nullable; a null filter is left out of the query.
    /// </summary>
    [RestRoute("/api/user/{EmployeeId}/punches", "GET")]
    public class GetPunchHisoryRequest
    {
        /// <summary>
        /// A unique identifier for this Employee
        /// </summary>
        public string EmployeeId { get; set; }
        /// <summary>
        /// Limits query to only time spent on the Site from this start date.
        /// </summary>
        public DateTime? From { get; set; }
        /// <summary>
        /// Limits query to only time spent on the Site to this end date.
        /// </summary>
        public DateTime? To { get; set; }
        /// <summary>
        /// Filter to a single punch code (if not set, will not filter by punch code)
        /// </summary>
        public PunchCode? PunchCode { get; set; }
        /// <summary>
        /// Filter by punch state 
        /// </summary>
        public PunchState? PunchState { get; set; }
        /// <summary>
        /// Used for paging. Do not send this if you wish to return all in one request - only use if you want progressive page loads or if this call times out.
        /// </summary>
        public int? Skip { get; set; }
        /// <summary>
        /// Used for paging. Do not send this if you wish to return all in one request - only use if you want progressive page loads or if this call times out.
        /// </summary>
        public int? Take { get; set; }
    }

    /// <summary>
    /// AssociatedClocks lets each punch's serial number be shown against its clock details.
    /// </summary>
    public class GetPunchHistoryResponse
    {
        public List<Punch> Punches { get; set; }
        public List<ClockDetails> AssociatedClocks { get; set; }

    }
}
