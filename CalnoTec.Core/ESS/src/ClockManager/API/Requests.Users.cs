using Siesta;
using CalnoTec.Core.ESS.ClockManager.DTO;
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace CalnoTec.Core.ESS.ClockManager.API
{
    /// <summary>
    /// ServerDate gives the server's clock alongside the user.
    /// </summary>
    public class UserResponse
    {
        public DateTime ServerDate { get; set; }
        public ClockUser User { get; set; }
    }
    
    /// <summary>
    /// Returns every user known to the clock in one response.
    /// </summary>
    [RestRoute("/api/clock/{SerialNumber}/users/", "GET")]
    public class UserStatusRequest
    {
        /// <summary>
        /// The Id of the clock
        /// </summary>
        public string SerialNumber { get; set; }
    }
    
    public class UserStatusResponse
    {
        public ClockUser[] Users { get; set; }
    }
    
    /// <summary>
    /// Both the clock and the user are route parameters.
    /// </summary>
    [RestRoute("/api/clock/{SerialNumber}/user/{UserId}", "GET")]
    public class GetUserRequest
    {
        /// <summary>
        /// The Id of the clock
        /// </summary>
        public string SerialNumber { get; set; }
        /// <summary>
        /// The Id of the user to return
        /// </summary>
        public string UserId { get; set; }
    }

    public class GetUserResponse
    {
        public ClockUser User { get; set; }
    }
    
    /// <summary>
    /// Unlike the nullable paging elsewhere, Skip and Take here are route segments and so are
    /// always sent; 0 and 0 still go on the wire.
    /// </summary>
    [RestRoute("/api/clock/{SerialNumber}/{Skip}/{Take}/users/", "GET")]
    public class GetUsersRequest
    {
        /// <summary>
        /// The Id of the clock
        /// </summary>
        public string SerialNumber { get; set; }
        /// <summary>
        /// Paging
        /// </summary>
        public int Skip { get; set; }
        /// <summary>
        /// Paging
        /// </summary>
        public int Take { get; set; }
    }
    
    public class GetUsersResponse
    {
        public ClockUser[] Users { get; set; }
    }
}
