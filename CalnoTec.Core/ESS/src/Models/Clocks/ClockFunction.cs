/*
 * Enums describing a punch action, its validity and an employee's clocking position against a
 * schedule.
 */
namespace CalnoTec.Core.ESS.Models.Clocks
{
	public enum ClockFunction
	{
        /// <summary>
        /// Not a real action: ClockFunctionHelper.getFunctionLegacy returns it for unrecognised
        /// codes, and ClockingEvent starts with it.
        /// </summary>
        Unknown = -1,
		/// <summary>
		/// Values 0 to 10 are set explicitly, so reordering the members keeps their numbers.
		/// </summary>
		CLOCK_IN = 0,
		CLOCK_OUT = 1,
		MEAL_IN = 2,
		MEAL_OUT = 3,
		BREAK_IN = 4,
		BREAK_OUT = 5,
		ADMIN = 6,
		OT_IN = 7,
		OT_OUT = 8,
		JOB_TRANSFER = 9,
		OVERRIDE = 10,
	}

	public enum ClockedStatus
	{
		None,
		Pending,
		Valid,
		Invalid
	}

    public enum ClockingStatus
	{
		NotScheduledNotClocked,
		NotScheduledClocked,
		GraceEarlyNotClocked,
		GraceLateNotClocked,
		WarningEarlyNotClocked,
		WarningLateNotClocked,
		ScheduledClocked,
		ScheduledNotClocked,
		ScheduledOnBreak,
		ScheduledOnMeal,
		NotScheduledOnBreak,
		NotScheduledOnMeal,
		GraceEarlyClocked,
		GraceLateClocked,
		WarningEarlyClocked,
		WarningLateClocked,
		ShiftInFuture,
		ShiftCompleteClocked,
		ShiftCompleteNotClocked,
		ShiftCompleteHalfClocked,
		ShiftCompleteInvalidClocked,
		NoShiftInFuture,
		NoShiftHalfClocked,
		NoShiftClocked,
		NoShiftNotClocked,
	}

}
