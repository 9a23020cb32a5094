/*
 * Loads pay summary groups from a start date and hands the result to onLoad instead of returning
 * it.
 */
using System;
using System.Threading.Tasks;
using PELDAVIK.WFM.API.Common;
using System.Collections.Generic;
using CalnoTec.Core.ESS.Models;
using PELDAVIK.WFM.API;
using PELDAVIK.WFM.API.Shared.Models.Employee;

namespace CalnoTec.Core.ESS.Services
{
	public interface IEmployeePaySummaryService
	{
		Task GetPaySummary (DateTime startDate, Action<Result<List<PaySummaryGroupData>>> onLoad);
	}
}
