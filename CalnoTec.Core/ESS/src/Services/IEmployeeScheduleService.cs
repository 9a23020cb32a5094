/*
 * Loads schedule days between two dates, with an option to add an extra week and support for
 * cancellation.
 */
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using PELDAVIK.WFM.API.Common;
using PELDAVIK.WFM.API.Employee.Models;
using CalnoTec.Core.ESS.Common;
using PELDAVIK.WFM.API.Models;
using PELDAVIK.WFM.API;
using PELDAVIK.WFM.API.Shared.Models.Employee;
using TinyIoC;
using System.Threading;
using CalnoTec.Core.Models.Schedule;
using CalnoTec.Core.MGR.Services;

namespace CalnoTec.Core.ESS.Services
{
	public interface IEmployeeScheduleService
	{
        /// <summary>
        /// Results arrive through the callback rather than the Task, and each delivery carries a
        /// CacheType tag. Both methods share this signature.
        /// </summary>
        Task GetShiftsBetween (DateTime startDate, DateTime endDate, 
			Action<Result<IEnumerable<BaseScheduleDay>>, CacheType> callback, bool extraWeek, CancellationToken token);
        Task GetShiftsBetweenAsync(DateTime startDate, DateTime endDate, 
            Action<Result<IEnumerable<BaseScheduleDay>>, CacheType> callback, bool extraWeek, CancellationToken token);
	}
}
