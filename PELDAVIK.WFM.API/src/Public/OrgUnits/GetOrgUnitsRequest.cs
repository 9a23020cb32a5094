/*
 * Describes a GET call for a site's org units, keyed by the integer siteId in the route; its
 * response carries a List of OrgUnitResource rather than an IEnumerable.
 */
using PELDAVIK.WFM.API.Attributes;
using PELDAVIK.WFM.API.Common.RequestBody;
using PELDAVIK.WFM.API.Enums;
using PELDAVIK.WFM.API.Shared.Models.OrgUnits;
using Siesta;
using System.Collections.Generic;

namespace PELDAVIK.WFM.API.Public.OrgUnits
{
    [Customer(CustomerType.PELDAVIK)]
    [RestRoute("/data/wfmsm/api/v1-beta1/{siteId}/orgUnits", HttpMethods.GET)]
    public class GetOrgUnitsRequest : SiteMgrRequestBody
    {
        public int siteId { get; set; }
    }

    public class GetOrgUnitsResponse : PELDAVIKMessage<List<OrgUnitResource>>
    {
    }
}
