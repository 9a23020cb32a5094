using Siesta;
using System.Collections.Generic;
using CalnoTec.Core.ESS.ClockManager.DTO;

namespace CalnoTec.Core.ESS.ClockManager.API
{
    /// <summary>
    /// The user id fills the route; the other properties are optional filters and paging.
    /// </summary>
    [RestRoute("/api/user/{UserId}/clocks", "GET")]
    public class GetClocksByUserRequest
    {
        /// <summary>
        /// A unique identifier for this Employee
        /// </summary>
        public string UserId { get; set; }
        /// <summary>
        /// The model of exact match for this clock
        /// </summary>
        public ClockModelDto? ClockModel { get; set; }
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
    /// Clocks allotted to the user, one page of them when Skip and Take are sent.
    /// </summary>
    public class GetClocksByUserResponse
    {
        /// <summary>
        /// All the alloted clocks
        /// </summary>
        public List<ClockDetails> Clocks { get; set; }
    }
}
