/*
 * Describes GET calls for a site's reasons through ConsortiumRoute rather than RestRoute. The int
 * siteID is the only field and matches the query placeholder.
 */
using PELDAVIK.WFM.API.Attributes;
using PELDAVIK.WFM.API.Common.RequestBody;
using PELDAVIK.WFM.API.Enums;
using Consortium.Model.Engine;
using PELDAVIK.WFM.API.Schedule.Models;
using System.Collections.Generic;
using PELDAVIK.WFM.API.Serialization;

namespace PELDAVIK.WFM.API.Private.Schedule
{
    /// <summary>
    /// This is the general reasons route. The response is a bare list of PELDAVIKReason.
    /// </summary>
    [ConsortiumRoute("data/sitemgr/api/vbeta1/Reasons/GetReasonsForSite?siteId={siteID}", "GET")]
    [Customer(CustomerType.General)]
    public class GetReasonsForSiteRequest : SiteMgrRequestBody
    {
        public int siteID { get; set; }
    }

    /// <summary>
    /// Inherits siteID unchanged and swaps in the CustomReasons route for Custom customers.
    /// </summary>
    [ConsortiumRoute("data/sitemgr/api/vbeta1/CustomReasons/GetReasonsForSite?siteId={siteID}", "GET")]
    [Customer(CustomerType.Custom)]
    public class GetCustomReasonsForSiteRequest : GetReasonsForSiteRequest
    {

    }

    public class GetReasonsForSiteResponse : List<PELDAVIKReason>
    {

    }

}
