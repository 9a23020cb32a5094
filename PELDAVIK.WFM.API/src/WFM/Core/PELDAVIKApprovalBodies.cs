using PELDAVIK.WFM.API;

namespace WFM.Core {
	/// <summary>
	/// Payload of the approvals reply: the shift swaps and the availability change requests of the site that wait
	/// on the manager.
	/// </summary>
	public class PELDAVIKApprovalRequestsBody {
		public PELDAVIKSwapShiftApproval[] SwapShiftApprovals { get; set; }
		public PELDAVIKAvailabilityApproval[] AvailabilityApprovals { get; set; }
	}

	/// <summary>Payload of the approvals history reply: the same requests, once decided.</summary>
	public class PELDAVIKApprovalHistoryBody : PELDAVIKApprovalRequestsBody { }

	/// <summary>
	/// An employee's availability change request as the manager decides it: the availability asked for, from its
	/// start date, with the request's status ("Requested", "Approved", "Denied") and comment.
	/// </summary>
	public class PELDAVIKAvailabilityApproval {
		public long ID { get; set; }
		public string StatusCode { get; set; }
		public string Comment { get; set; }
		public System.DateTime RequestedOn { get; set; }
		public PELDAVIKApprovalEmployeeInfo Employee { get; set; }
		public PELDAVIKEmployeeAvailabilityRequestInfo Availability { get; set; }
	}
}
