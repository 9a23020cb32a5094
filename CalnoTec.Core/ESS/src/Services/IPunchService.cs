/*
 * Entry point for punching. It holds the current clock manager state and pending punches,
 * refreshes state and checks whether a clock can be used. It also loads punch history and submits
 * punches.
 */
using System;
using Siesta.Client;
using PELDAVIK.WFM.API.Common;
using System.Collections.Generic;
using System.Threading.Tasks;
using CalnoTec.Core.ESS.ClockManager.API;
using CalnoTec.Core.ESS.Models.Clocks;
using CalnoTec.Core.ESS.ClockManager.DTO;
using CalnoTec.Core.ESS.ClockManager.Validators;

namespace CalnoTec.Core.ESS.Services
{
    public interface IPunchService
    {
        ClockManagerState CurrentState { get; set; }

        bool HasClockConfiguration { get; }

        List<Punch> PendingPunches { get; }

        /// <summary>
        /// ignoreCacheLifespan defaults to false; GetPunchHistoryCallback takes the same flag.
        /// </summary>
        Task<ClockManagerState> GetCurrentState(bool ignoreCacheLifespan=false);

        Task<bool> CanPunchWithClock(ClockSettings clock);

        Task GetPunchHistoryCallback(DateTime date, Action<Result<List<Punch>>> callback, bool ignoreCacheLifespan=false);

        /// <summary>
        /// Returns the punch's ValidationResult inside a Result; selfOverride defaults to false.
        /// </summary>
        Task<Result<ValidationResult>> Punch(ClockSettings clock, ClockFunction function, string jobID, bool selfOverride=false);
    }
}
