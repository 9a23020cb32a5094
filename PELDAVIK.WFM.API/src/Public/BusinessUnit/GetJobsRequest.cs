/*
 * Describes a GET call listing the jobs at a site, addressed by the integer siteId in the route;
 * the response carries a collection of JobSummary, the same model the single-job call returns.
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
    // Get Jobs
    /////////////////////////

    [Customer(CustomerType.PELDAVIK)]
    [RestRoute("/data/wfmsm/api/v1-beta1/{siteId}/jobs", HttpMethods.GET)]
    public class GetJobsRequest : SiteMgrRequestBody
    {
        public int siteId { get; set; }
    }

    public class GetJobsResponse : PELDAVIKMessage<IEnumerable<JobSummary>>
    {
    }
}
