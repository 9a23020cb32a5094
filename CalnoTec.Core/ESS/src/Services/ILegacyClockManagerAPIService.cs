/*
 * Legacy clock manager calls: list clocks, read one clock's settings by serial, and build the
 * clock user from settings and pending punches.
 */
using System.Threading.Tasks;
using CalnoTec.Core.ESS.ClockManager.API;
using CalnoTec.Core.ESS.ClockManager.DTO;
using PELDAVIK.WFM.API.Common;
using System.Collections.Generic;
using Siesta;
using Siesta.Client;

namespace CalnoTec.Core.ESS.Services
{
	public interface ILegacyClockManagerAPIService
	{
		/// <summary>
		/// The employee ID and the client are set on the instance rather than passed with each
		/// call.
		/// </summary>
		string EmployeeID { set; get;}

		ISiestaClient Client { set; get; }

		Task<Result<List<ClockDetails>>> GetAvailableClocks();

		Task<Result<ClockSettings>> GetClockSettings(string clockSerial);

		Task<Result<ClockUser>> GetClockUser(string serial, ClockSettings clockSettings, List<Punch> pendingPunches);
	}
}
