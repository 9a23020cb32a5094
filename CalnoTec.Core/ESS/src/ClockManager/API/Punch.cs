using Newtonsoft.Json;
using CalnoTec.Core.ESS.Models.Clocks;
using CalnoTec.Core.ESS.ClockManager.DTO;
using CalnoTec.Core.ESS.ClockManager.Validators;

namespace CalnoTec.Core.ESS.ClockManager.API
{
    /// <summary>
    /// Same members in the same order as UserHistoryStatusState.
    /// </summary>
    public enum ProcessingState
    {
        Approved, // Approved by system
        Edited, // Approved by management (with edits)
        Pending, // Not yet approved, awaiting management response
        Sending, // Punch is being sent to management for validation/approval
        Rejected, // Rejected by management, Not approved also
        
    }

    /// <summary>
    /// Member names match the strings ClockFunctionHelper.getFunctionCode returns for the matching
    /// ClockFunction.
    /// </summary>
    public enum PunchCode
    {
        START_SHIFT,
        END_SHIFT,
        BREAK_IN,
        BREAK_OUT,
        MEAL_IN,
        MEAL_OUT,
        JOB_TRANSFER,
    }

    public enum PunchState
    {
        FIRST_ATTEMPT,
        FAILED,
        SENT,
        WORKING
    }

    public enum PunchValidationCode
    {
        /// <summary>
        /// Zero, so a default or unset value reads as Accepted.
        /// </summary>
        Accepted = 0,
        Accepted_ClockOffline,
        Accepted_InEarly,
        Accepted_InLate,
        Accepted_OutEarly,
        Accepted_OutLate,
        Accepted_JobChanged,
        Rejected,
        Rejected_TooEarly,
        Rejected_TooLate,
        Rejected_NotOnClock,
        Rejected_AlreadyOnClock,
        Rejected_NoScheduleFound,
        Rejected_NotOnMealOrBreak,
        Rejected_CurrentlyOnMeal,
        Rejected_CurrentlyOnBreak,
        Rejected_JobTransferFailure,
        Rejected_NotAllowed,
        Rejected_Duplicate,
        Rejected_InvalidDuration,
        Rejected_ManagerAuthFailed,
        Rejected_MealOrBreakNotProcessed,
    }
}
