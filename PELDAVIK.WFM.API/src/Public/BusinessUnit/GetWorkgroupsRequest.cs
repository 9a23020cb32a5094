/*
 * Describes a GET call for a site's workgroups, where the integer siteId property matches the
 * {siteId} placeholder in the route, and the response carries a collection of Workgroup models.
 */
using System.Collections.Generic;
using PELDAVIK.WFM.API.Attributes;
using PELDAVIK.WFM.API.Common.RequestBody;
using PELDAVIK.WFM.API.Enums;
using PELDAVIK.WFM.API.Shared.Models.BusinessUnit;
using Siesta;

namespace PELDAVIK.WFM.API.Public.BusinessUnit
{
    /////////////////////////
    // Get Workgroups
    /////////////////////////

    [Customer(CustomerType.PELDAVIK)]
    [RestRoute("/data/wfmsm/api/v1-beta1/{siteId}/workgroups", HttpMethods.GET)]
    public class GetWorkgroupsRequest : SiteMgrRequestBody
    {
        public int siteId { get; set; }
    }

    public class GetWorkgroupsResponse : PELDAVIKMessage<IEnumerable<Workgroup>>
    {
    }
}
