/*
 * Unfilled-shift contract that is also a notification count source. It fetches counts and week
 * schedules, publishes new counts, and filters shift lists down to eligible or expired unfilled
 * shifts.
 */
using PELDAVIK.WFM.API;
using PELDAVIK.WFM.API.Common;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using CalnoTec.Core.Models;

namespace CalnoTec.Core.Services.Abstract
{
	public interface IManagerUnfilledShiftsService : INotificationCountSource
	{
		Task GetUnfilledShiftsCount();

		Task<Result<PELDAVIKScheduleData>> GetWeekScheduleForDate(System.DateTime startDate, CancellationToken ct);

		void PublishNotificationChange(int newCount);

		List<PELDAVIKShift> FilterToEligibleUnfilledShifts(List<PELDAVIKShift> shifts);

        /// <summary>
        /// Overload that adds a start date to the eligibility filter.
        /// </summary>
        List<PELDAVIKShift> FilterToEligibleUnfilledShifts(List<PELDAVIKShift> shifts, System.DateTime startDate);

        List<PELDAVIKShift> FilterToExpiredUnfilledShifts(List<PELDAVIKShift> shifts);

        IList<PELDAVIKShift> FindUnfilledShiftsBetweenRange(System.DateTime startShiftTime, System.DateTime endShiftTime, int jobId);
	}
}
