namespace PELDAVIK.WFM.API
{
    /// <summary>
    /// Same numbers as ApprovalStatus in a different declaration order. The values, not the order,
    /// keep the two castable to each other.
    /// </summary>
    public enum RequestStatus
    {
        Approved = 0,
        EmployeeApproved = 1,
        Pending = 5,
        Denied = 2,
        Deleted = 6,
        EmployeeDenied = 3,
        DeniedByManager = 4,
        Invalidated = 7,
        Cancelled = 8,
        Rejected = 9,
        None = 10,
        Error = 11,
        HistoricalError = 12,
        // The same values under the names the schedule and swap screens use. Swap codes as
        // GetApprovalStatus reads them: "y" waits on the other employee, "n" on the manager.
        APPROVED = Approved,
        DENIED = Denied,
        PENDING = Pending,
        Approval = Pending,
        ACCEPTED = None,
        New = None,
        PendingApproval = None,
        ManagerDenied = Deleted,
        Invalid = Invalidated,
        Complete = Approved,
        ApprovedWaitlae = HistoricalError,
        // A time-off cancellation the manager has answered; ApprovalStatus has no such values.
        CancellationApproved = 20,
        CancellationDenied = 21,
        // A time-off request waiting in the approval workflow, as submitted.
        Approved_Workflow = Pending,
        Submitted = Pending,
        // The names the swap and time-off screens use.
        InProgress = Pending,
        DeniedM = Denied,
        DeniedME = DeniedByManager,
        DeniedMS = EmployeeDenied,
        MgrDeniedCancel = CancellationDenied,
        MgrCancelPending = 22,
        NoBalance = 23,
        MgrApproveCancelPending = 24
    }

    public enum ApprovalStatus
    {
        Approved = 0,
        EmployeeApproved = 1,
        Denied = 2,
        EmployeeDenied = 3,
        DeniedByManager = 4,
        Pending = 5,
        Deleted = 6,
        Invalidated = 7,
        Cancelled = 8,
        Rejected = 9,
        None = 10,
        Error = 11,
        HistoricalError = 12,
        // The names the time-off audit screens use.
        APPROVED = Approved,
        DELETED = Deleted,
        NOT_SET = None,
        DENIED = Denied,
        REVIEW = Pending
    }
}
