/*
 * Names three kinds of availability, fixed to the integers 0, 1 and 2.
 */
namespace PELDAVIK.WFM.API
{
	public enum AvailabilityType
	{
		General = 0,
		Preferred = 1,
		Available = 2,
	}
}
