/*
 * Site-manager POST to GetAuditReasons with an int site ID. The reply wraps a concrete List of
 * PELDAVIKNameAndID items rather than an IEnumerable.
 */
using System.Collections.Generic;
using PELDAVIK.WFM.API.Common.RequestBody;
using PELDAVIK.WFM.API.Attributes;
using PELDAVIK.WFM.API.Enums;
using Siesta;
using PELDAVIK.WFM.API.Serialization;

namespace PELDAVIK.WFM.API.Private.Utility
{
    [RestRoute("data/sitemgr/services/Utility.asmx/GetAuditReasons", "POST")]
    [Customer(CustomerType.General)]
    public class AuditReasonsRequest : SiteMgrRequestBody
    {
        public int siteId { get; set; }
    }

    public class AuditReasonsResponse : PELDAVIKMessage<List<PELDAVIKNameAndID>>
    {

    }
}
