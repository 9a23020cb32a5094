/*
 * Describes a GET call for one job at a site, with route placeholders {siteId} and {jobId}
 * matching the two integer properties; the response carries a single JobSummary rather than a
 * list.
 */
using PELDAVIK.WFM.API.Attributes;
using PELDAVIK.WFM.API.Common.RequestBody;
using PELDAVIK.WFM.API.Enums;
using PELDAVIK.WFM.API.Shared.Models.BusinessUnit;
using Siesta;

namespace PELDAVIK.WFM.API.Public.BusinessUnit
{
    /////////////////////////
    // GetJob
    /////////////////////////

    [Customer(CustomerType.PELDAVIK)]
    [RestRoute("/data/wfmsm/api/v1-beta1/{siteId}/jobs/{jobId}", HttpMethods.GET)]
    public class GetJobRequest : SiteMgrRequestBody
    {
        public int siteId { get; set; }

        public int jobId { get; set; }
    }

    public class GetJobResponse : PELDAVIKMessage<JobSummary>
    {
    }
}
