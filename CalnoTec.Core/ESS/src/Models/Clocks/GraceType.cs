/*
 * Punch timing bands ordered from restricted early to restricted late, then None.
 */
namespace CalnoTec.Core.ESS.Models.Clocks
{
	public enum GraceType
	{
		RestrictEarly=0,
		WarningEarly=1,
		GraceEarly=2,
		OK=3,
		GraceLate=4,
		WarningLate=5,
		RestrictLate=6,
        None=7
	}
}
