/*
 * Adds holiday accrual and the employee's time-off request list to the shared holiday request info
 * contract.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using PELDAVIK.WFM.API.Common;
using PELDAVIK.WFM.API.Employee.Models;
using CalnoTec.Core.Models.Holiday;
using CalnoTec.Core.Services;

namespace CalnoTec.Core.ESS.Services
{
	public interface IEmployeeHolidayRequestService : IHolidayRequestInfoService
	{
		// get data
		Task<Result<HolidayAccrual>> GetAccrual();

		Task<Result<List<HolidayRequest>>> GetTimeOffRequests();
	}
}
