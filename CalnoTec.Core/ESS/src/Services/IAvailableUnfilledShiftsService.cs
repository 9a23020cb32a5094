/*
 * Fetches available unfilled shifts for a selected date and accepts one by shift ID. The accepted
 * shift comes back wrapped in a Result.
 */
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using PELDAVIK.WFM.API.Common;
using PELDAVIK.WFM.API.Models;
using CalnoTec.Core.ESS.Common;
using TinyIoC;
using PELDAVIK.WFM.API;
	
namespace CalnoTec.Core.ESS.Services
{
    public interface IAvailableUnfilledShiftsService
    {
		Task<Result<IEnumerable<AvailableShift>>> GetAvailableUnfilledShifts(DateTime forSelectedWeekDay);
        Task<Result<AvailableShift>> AcceptShiftPickupRequest(string forShiftID);
    }
}
