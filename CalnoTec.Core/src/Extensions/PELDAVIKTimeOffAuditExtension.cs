/*
 * Turns a time-off audit's approval status into a localised label, looked up by string key.
 */
using Consortium.Client.Core;
using PELDAVIK.WFM.API;

namespace CalnoTec.Core.Extensions
{
    public static class PELDAVIKTimeOffAuditExtension
    {
        public static string GetApprovalsType(this PELDAVIKTimeOffAudit peldaVikTimeOffAudit, IStringService localiser)
        {
            // DELETED, NOT_SET and any status not listed all map to deleted_type. REVIEW maps to
            // pending_type, APPROVED to approved_type, DENIED to denied_type.
            switch (peldaVikTimeOffAudit.GetApprovalStatus())
            {
                case ApprovalStatus.APPROVED:
                    return localiser.Get("approved_type");
                case ApprovalStatus.DELETED:
                case ApprovalStatus.NOT_SET:
                    return localiser.Get("deleted_type");
                case ApprovalStatus.DENIED:
                    return localiser.Get("denied_type");
                case ApprovalStatus.REVIEW:
                    return localiser.Get("pending_type");
                default:
                    return localiser.Get("deleted_type");
            }
        }
    }
}
