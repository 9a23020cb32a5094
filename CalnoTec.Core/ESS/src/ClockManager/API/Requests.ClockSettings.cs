/*
 * Request and response pair for reading one clock's settings over GET, with the clock's serial
 * number filling the route placeholder.
 */
using CalnoTec.Core.ESS.ClockManager.DTO;
using Siesta;

namespace CalnoTec.Core.ESS.ClockManager.API
{
    [RestRoute("/api/clock/{SerialNumber}/settings/", "GET")]
    public class ClockSettingsRequest
    {
        /// <summary>
        /// The Id of the clock
        /// </summary>
        public string SerialNumber { get; set; }
    }

    public class ClockSettingsResponse
    { 
        public ClockSettings ClockSettings { get; set; }
    }
}
