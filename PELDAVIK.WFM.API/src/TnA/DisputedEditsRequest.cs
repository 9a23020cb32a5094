/*
 * Site-manager POST to GetDisputedEditsVisibleToSite, with siteID matching the query placeholder
 * plus a code string. The reply wraps a List of PELDAVIKDisputedEdit items from the TnA models.
 */
using PELDAVIK.WFM.API.Attributes;
using PELDAVIK.WFM.API.Common.RequestBody;
using PELDAVIK.WFM.API.Enums;
using PELDAVIK.WFM.API.TnA.Models;
using Siesta;
using System.Collections.Generic;

namespace PELDAVIK.WFM.API.TnA
{
    [RestRoute("/data/sitemgr/services/Schedule.asmx/GetDisputedEditsVisibleToSite?siteId={siteID}", "POST")]
    [Customer(CustomerType.General)]
    public class DisputedEditsRequest : SiteMgrRequestBody
    {
        public int siteID { get; set; }
        public string code { get; set; }
    }

    public class DisputedEditsResponse : PELDAVIKMessage<List<PELDAVIKDisputedEdit>>
    {

    }
}
