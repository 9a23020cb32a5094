namespace WFM.Core {
	/// <summary>
	/// Payloads of the approvals and approvals history replies; nothing reads their fields yet.
	/// </summary>
	public class PELDAVIKApprovalRequestsBody { }

	public class PELDAVIKApprovalHistoryBody { }
}
