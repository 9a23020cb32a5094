/*
 * Lists the states an availability request can take, fixed to integers 0 through 6.
 */
namespace PELDAVIK.WFM.API
{
	public enum AvailabilityRequestStatusCode
	{
		Approved = 0,
		Requested = 1,
		RequestedPreferred = 2,
		Denied = 3,
		Cancelled = 4,
		Expired = 5,
		Created = 6,
	}
}
