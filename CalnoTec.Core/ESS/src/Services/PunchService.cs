/*
 * Keeps a cached ClockManagerState built from the clocks allotted to the employee, each clock's
 * settings, and the user's state at the first available clock. GetCurrentState rebuilds that cache
 * when it is stale or forced, and the other methods go through it. Punch forces a rebuild,
 * validates the punch against the fresh user state, posts it to the clock, then clears the cache
 * so the next read fetches the new state. Punches whose post fails are kept in PendingPunches and
 * are merged into the user history on each later rebuild.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Consortium.Client.Core;
using PELDAVIK.WFM.API.Common;
using CalnoTec.Core.ESS.ClockManager.API;
using CalnoTec.Core.ESS.ClockManager.DTO;
using CalnoTec.Core.ESS.Models.Clocks;

namespace CalnoTec.Core.ESS.Services
{
    /// <summary>
    /// The employee's clocks, state and punches through the clock manager. A punch is validated
    /// against the user's state before it is sent; one that does not reach the server stays pending.
    /// </summary>
    [ConsortiumService]
    public class PunchService : IPunchService
    {
        private readonly ILegacyClockManagerAPIService _api;
        private readonly IPunchValidatorService _validator;
        private readonly IEmployeeInfoService _employeeInfo;

        public PunchService(ILegacyClockManagerAPIService api, IPunchValidatorService validator, IEmployeeInfoService employeeInfo)
        {
            _api = api;
            _validator = validator;
            _employeeInfo = employeeInfo;
        }

        /// <summary>
        /// Null until the first read, and again after each punch.
        /// </summary>
        public ClockManagerState CurrentState { get; set; }

        /// <summary>
        /// Reads only the cached state, so it is false before any state has been read.
        /// </summary>
        public bool HasClockConfiguration => CurrentState != null && CurrentState.AvailableClocks().Count > 0;

        /// <summary>
        /// Each punch whose post fails is appended here and passed to GetClockUser on every
        /// rebuild.
        /// </summary>
        public List<Punch> PendingPunches { get; } = new List<Punch>();

        /// <summary>
        /// The state is read again once its lifespan (the clock's user update interval) is over.
        /// </summary>
        public async Task<ClockManagerState> GetCurrentState(bool ignoreCacheLifespan = false)
        {
            // Example: a state read at 10:00:00 with a 30 second lifespan is reused until
            // 10:00:30; an invalid state or ignoreCacheLifespan forces a new read.
            if (!ignoreCacheLifespan && CurrentState != null && CurrentState.IsValid && DateTime.Now < CurrentState.LastUpdateTime + CurrentState.Lifespan)
            {
                return CurrentState;
            }
            var state = new ClockManagerState { LastUpdateTime = DateTime.Now, Clocks = new List<ClockSettings>() };
            if (_api.EmployeeID == null)
            {
                // The employee id is resolved only while it is null, from the cached employee info
                // or else a fresh fetch; if both are empty it stays null.
                _api.EmployeeID = (_employeeInfo.CurrentEmployeeInfo ?? (await _employeeInfo.GetEmployeeInfoAsync()).Object)?.ID;
            }
            var clocks = await _api.GetAvailableClocks();
            // A failed clock list yields no clocks, and clocks whose settings cannot be read are
            // left out.
            foreach (var clock in clocks.Object ?? new List<ClockDetails>())
            {
                var settings = await _api.GetClockSettings(clock.SN);
                if (settings.Success && settings.Object != null)
                {
                    // Keeps any details the settings reply carries, else uses the clock list
                    // entry, so that Details.SN is set for later calls.
                    settings.Object.Details = settings.Object.Details ?? clock;
                    state.Clocks.Add(settings.Object);
                }
            }
            var first = state.AvailableClocks().FirstOrDefault();
            // The user is read only at the first available clock; with none, User stays null.
            var user = first == null ? null : await _api.GetClockUser(first.Details.SN, first, PendingPunches);
            state.User = user?.Object;
            // A missing or zero update interval gives a zero lifespan, so such a state is never
            // reused on age alone.
            state.Lifespan = TimeSpan.FromSeconds(first?.UserUpdateInterval ?? 0);
            // A failed clock list takes precedence over a failed user read; with neither, the
            // error code is 0 and the message null.
            var failed = !clocks.Success ? (Result)clocks : user != null && !user.Success ? user : null;
            state.ErrorCode = failed?.Code ?? 0;
            state.ErrorMessage = failed?.Message;
            return CurrentState = state;
        }

        public async Task<bool> CanPunchWithClock(ClockSettings clock)
        {
            var state = await GetCurrentState();
            // A null clock, or one without details, is compared by a null serial.
            return state.IsValid && state.AvailableClocks().Any(x => x.Details.SN == clock?.Details?.SN);
        }

        public async Task GetPunchHistoryCallback(DateTime date, Action<Result<List<Punch>>> callback, bool ignoreCacheLifespan = false)
        {
            await GetCurrentState(ignoreCacheLifespan);
            // The history covers the whole given day, from its midnight to the next; the state
            // read first makes sure EmployeeID is set.
            var reply = await _api.Client.Get<GetPunchHistoryResponse>(new GetPunchHisoryRequest { EmployeeId = _api.EmployeeID, From = date.Date, To = date.Date.AddDays(1) });
            callback(LegacyClockManagerAPIService.ToResult(reply, reply.Object?.Punches));
        }

        /// <summary>
        /// A refused punch comes back as a successful result whose ValidationResult holds the reason;
        /// with selfOverride the punch carries the user's PIN as its override.
        /// </summary>
        public async Task<Result<ValidationResult>> Punch(ClockSettings clock, ClockFunction function, string jobID, bool selfOverride = false)
        {
            var state = await GetCurrentState(true);
            if (!state.IsValid)
            {
                return new Result<ValidationResult> { Success = false, Code = state.ErrorCode, Message = ClockManagerState.ErrorBody(state) };
            }
            var user = state.User;
            // The user's PIN identifies the punch; the override PIN is filled in only when
            // selfOverride is true.
            var punch = new Punch(ClockFunctionHelper.getFunctionCode(function), user.Pin, DateTime.Now, clock.Details.SN, selfOverride ? user.Pin : null, jobID, false, true, 0, null);
            var validation = _validator.Validate(user, punch, new ValidationResult { Punch = punch }, clock);
            if (!validation.Success)
            {
                return new Result<ValidationResult> { Success = true, Object = validation };
            }
            // Set only once validation has passed, before the punch is sent.
            punch.IsValid = true;
            var reply = await _api.Client.Post<PunchResponse>(new PunchRequest { SerialNumber = clock.Details.SN, Punch = punch });
            if (!reply.Success)
            {
                // A punch whose post fails is kept for later, so its validation is still reported
                // as passed below.
                PendingPunches.Add(punch);
            }
            // Example: a failed post gives true because the punch is pending; a successful post
            // gives true only when the reply says Accepted, and false when it is false or missing.
            validation.Success = !reply.Success || reply.Object?.Accepted == true;
            // Clearing the state makes the next read fetch the user's state after this punch.
            CurrentState = null;
            return new Result<ValidationResult> { Success = reply.Success, Code = reply.Code, Message = reply.Message, Object = validation };
        }
    }
}
