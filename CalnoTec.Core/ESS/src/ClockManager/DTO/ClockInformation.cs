using Newtonsoft.Json;

namespace CalnoTec.Core.ESS.ClockManager.DTO
{
    public enum ClockModelDto
    {
        Rta500ZK,
        Rta800,
        Rta500PELBETO,
        Mobile,
    }

    /// <summary>
    /// Each value is a character code, so casting to char gives the single-letter form.
    /// </summary>
    public enum PunchStatus
    {
        None = '/',
        Acknowledged = 'a',
        Closed = 'c',
        Disputed = 'r',
        Unread = 'i',
        Unapproved = 'u',
    }

    public enum ClockStatusDto
    {
        New,
        Connected,
        Disconnected
    }

    /// <summary>
    /// Same members in the same order as ProcessingState.
    /// </summary>
    public enum UserHistoryStatusState {
		Approved, //Approved by system, might not be Published to Historic, will be as long as is a Punch in the Database
        Edited, // Approved by Manager
        Pending, //Punch not approved yet, awaiting Manager approval
		Sending, //Punch is being sent to Management for Validation/Approval
		Rejected, //Rejected by Manager, Not approved, an exception and will not be Published (as is not in the Database).
        
	};
}
