/*
 * Reply message whose payload is a PELDAVIKApprovalHistoryBody.
 */
using PELDAVIK.WFM.API.Enums;
using PELDAVIK.WFM.API.Attributes;
using PELDAVIK.WFM.API;

namespace WFM.Core {
	public class GetApprovalsHistoryResponse: PELDAVIKMessage<PELDAVIKApprovalHistoryBody> { }
}
