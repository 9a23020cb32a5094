/*
 * Where a shift sits in time: next, current or expired.
 */
namespace CalnoTec.Core.ESS.Models.Clocks
{
	public enum ClockingShiftType
	{
		Next,
        Current,
		Expired
	}
}
