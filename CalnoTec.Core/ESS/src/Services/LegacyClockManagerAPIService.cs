/*
 * Sends the clock manager requests through the Siesta client in Client, for the employee whose id
 * is set in EmployeeID. Each reply is turned into a Result carrying the reply's success, code and
 * message and the chosen part of its payload. EmployeeID is read as it stands when each request is
 * built, so it has to be set before these calls.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Consortium.Client.Core;
using PELDAVIK.WFM.API.Common;
using Siesta;
using CalnoTec.Core.ESS.ClockManager.API;
using CalnoTec.Core.ESS.ClockManager.DTO;

namespace CalnoTec.Core.ESS.Services
{
    /// <summary>
    /// The clock manager's routes for one employee: the clocks allotted to them, a clock's
    /// settings, and their state at a clock.
    /// </summary>
    [ConsortiumService]
    public class LegacyClockManagerAPIService : ILegacyClockManagerAPIService
    {
        public LegacyClockManagerAPIService(ISiestaClient client)
        {
            Client = client;
        }

        /// <summary>
        /// Null until a caller sets it; the punch service fills it in from the employee info before
        /// reading clocks.
        /// </summary>
        public string EmployeeID { get; set; }

        public ISiestaClient Client { get; set; }

        public async Task<Result<List<ClockDetails>>> GetAvailableClocks()
        {
            var reply = await Client.Get<GetClocksByUserResponse>(new GetClocksByUserRequest { UserId = EmployeeID });
            return ToResult(reply, reply.Object?.Clocks);
        }

        public async Task<Result<ClockSettings>> GetClockSettings(string clockSerial)
        {
            var reply = await Client.Get<ClockSettingsResponse>(new ClockSettingsRequest { SerialNumber = clockSerial });
            return ToResult(reply, reply.Object?.ClockSettings);
        }

        /// <summary>
        /// Punches not yet sent are added to the user's history, so validation sees them.
        /// </summary>
        public async Task<Result<ClockUser>> GetClockUser(string serial, ClockSettings clockSettings, List<Punch> pendingPunches)
        {
            var reply = await Client.Get<GetUserResponse>(new GetUserRequest { SerialNumber = serial, UserId = EmployeeID });
            var user = reply.Object?.User;
            // Pending punches are merged only when the reply has a history list. The history gains
            // one entry per pending punch, and a punch with no time is stored with DateTime's
            // default value.
            if (user?.History != null && pendingPunches != null)
            {
                pendingPunches.ForEach(p => user.History.Add(new UserHistoryStatus { Status = p.Function, StatusUpdateTime = p.Time ?? default, JobId = p.JobId }));
            }
            return ToResult(reply, user);
        }

        internal static Result<T> ToResult<T, TReply>(RestReply<TReply> reply, T value) where TReply : class
        {
            // The status fields come from the reply whatever value is passed, so a failed reply
            // may still carry a value, and a successful one a null.
            return new Result<T> { Success = reply.Success, Code = reply.Code, Message = reply.Message, Object = value };
        }
    }
}
