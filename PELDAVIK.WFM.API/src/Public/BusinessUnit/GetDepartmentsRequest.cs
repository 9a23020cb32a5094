/*
 * Describes a GET call for a site's departments: the route's {siteId} placeholder matches the
 * siteId property, and the response carries a collection of Department models.
 */
using System.Collections.Generic;
using PELDAVIK.WFM.API.Attributes;
using PELDAVIK.WFM.API.Common.RequestBody;
using PELDAVIK.WFM.API.Enums;
using PELDAVIK.WFM.API.Shared.Models.BusinessUnit;
using Siesta;

namespace PELDAVIK.WFM.API.Public.BusinessUnit
{
    [Customer(CustomerType.PELDAVIK)]
    [RestRoute("/data/wfmsm/api/v1-beta1/{siteId}/departments", HttpMethods.GET)]
    public class GetDepartmentsRequest : SiteMgrRequestBody
    {
        public int siteId { get; set; }
    }

    public class GetDepartmentsResponse : PELDAVIKMessage<IEnumerable<Department>>
    {
    }
}
