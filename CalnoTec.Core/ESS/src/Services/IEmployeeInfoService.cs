/*
 * Loads the employee's home-site record and availability data, and raises availability requests;
 * each async call returns a Result.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Collections.Generic;
using PELDAVIK.WFM.API.Common;
using PELDAVIK.WFM.API.Employee.Models;
using CalnoTec.Core.ESS.Common;
using PELDAVIK.WFM.API.Models;
using PELDAVIK.WFM.API;
using TinyIoC;
using PELDAVIK.WFM.API.Shared.Models.Employee;
using CalnoTec.Core.Models.Availability;
using PELDAVIK.WFM.API.Shared.Models.TimeOff;

namespace CalnoTec.Core.ESS.Services
{
	public interface IEmployeeInfoService
	{
		// get data
		Task<Result<PELDAVIKEmployeeInfoByHomeSite>> GetEmployeeInfoAsync (CancellationToken? cancellationToken = null);

		// event 
		event EventHandler CurrentEmployeeInfoChanged;

		/// <summary>
		/// Both readable and settable, so callers can replace the record it holds. The interface
		/// does not say whether setting it raises CurrentEmployeeInfoChanged.
		/// </summary>
		PELDAVIKEmployeeInfoByHomeSite CurrentEmployeeInfo { set; get; }

		Task<Result<EmployeeAvailabilityRequestModel>> GetMyAvailabilityInformation ();

		/// <summary>
		/// Overload that takes a start date; the other overload takes none.
		/// </summary>
		Task<Result<EmployeeAvailabilityRequestModel>> GetMyAvailabilityInformation (DateTime startDate);

		Task<Result<bool>> RaiseRequestAvailability (PELDAVIKRequestAvailabilityDetail[] requestDetails);

		/// <summary>
		/// Overload that takes a whole create request instead of an array of details.
		/// </summary>
		Task<Result<bool>> RaiseRequestAvailability (PELDAVIKEmployeeCreateAvailabilityRequest request);

		Task<Result<List<EmployeeAvailabilityRequestData>>> GetMyAvailabilityRequestsList ();
	}
}
