/*
 * Forwards open-shift lookups and pickups to the available-shifts service. Each call passes the
 * shared Siesta client and the native id of the ESS module's current site. The site is read from
 * the session when the call is made and is not stored, so a change of site applies from the next
 * call on.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Consortium.Client.Core;
using PELDAVIK.WFM.API.Common;
using PELDAVIK.WFM.API.Models;
using PELDAVIK.WFM.API.Services.Abstract;
using Siesta;
using CalnoTec.Core.Services;

namespace CalnoTec.Core.ESS.Services
{
    /// <summary>
    /// Open shifts of the ESS module's current site that the employee may pick up.
    /// </summary>
    [ConsortiumService]
    public class AvailableUnfilledShiftsService : IAvailableUnfilledShiftsService
    {
        private readonly ISiestaClient _client;
        private readonly IMyAvailableShiftsService _shifts;
        private readonly IESSConfigurationService _essConfig;
        private readonly PELDAVIKSessionService _session;

        public AvailableUnfilledShiftsService(ISiestaClient client, IMyAvailableShiftsService shifts, IESSConfigurationService essConfig, PELDAVIKSessionService session)
        {
            _client = client;
            _shifts = shifts;
            _essConfig = essConfig;
            _session = session;
        }

        /// <summary>
        /// Null when the session has no ESS module or the module has no current site; that null is
        /// passed on to the shift service as it is.
        /// </summary>
        private string SiteId => _session.GetModule<ESSModuleCore>()?.CurrentSite?.nativeId;

        /// <summary>
        /// Whether the custom ESS schedule endpoints are used comes from the ESS configuration at
        /// call time.
        /// </summary>
        public Task<Result<IEnumerable<AvailableShift>>> GetAvailableUnfilledShifts(DateTime forSelectedWeekDay)
            => _shifts.GetAvailableShifts(_client, SiteId, forSelectedWeekDay, _essConfig.UseCustomESSScheduleEndpoints);

        public Task<Result<AvailableShift>> AcceptShiftPickupRequest(string forShiftID) => _shifts.PickupAvailableShift(_client, SiteId, forShiftID);
    }
}
