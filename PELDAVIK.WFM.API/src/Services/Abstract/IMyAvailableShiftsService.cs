/*
 * Declares listing a site's available shifts for a selected week day, with a custom-endpoint
 * switch, and picking up one shift by its id string.
 */
using PELDAVIK.WFM.API.Common;
using PELDAVIK.WFM.API.Models;
using Siesta;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace PELDAVIK.WFM.API.Services.Abstract
{
    public interface IMyAvailableShiftsService
    {
        Task<Result<IEnumerable<AvailableShift>>> GetAvailableShifts(ISiestaClient client, string nativeSiteId, DateTime forSelectedWeekDay, bool useCustomEndpoint);
        Task<Result<AvailableShift>> PickupAvailableShift(ISiestaClient client, string nativeSiteID, string forShiftID);
    }
}
