/*
 * Request and reply messages for the site manager's BusinessUnit web service. Each request names
 * its route and verb in a RestRoute attribute, and its siteID fills the {siteID} placeholder in
 * the siteId query parameter. Each reply wraps its payload, a list of departments, jobs, site
 * settings or workgroups, in PELDAVIKMessage.
 */
using System.Collections.Generic;
using PELDAVIK.WFM.API.Attributes;
using PELDAVIK.WFM.API.Common.RequestBody;
using PELDAVIK.WFM.API.Enums;
using PELDAVIK.WFM.API.Shared.Models.BusinessUnit;
using Siesta;

namespace PELDAVIK.WFM.API
{
    // The private BusinessUnit service that BusinessUnitService uses on servers before Dublin.

    [Customer(CustomerType.DEFAULT)]
    [RestRoute("/data/sitemgr/services/BusinessUnit.asmx/GetDepartmentsByAuthorizedJobs?siteId={siteID}", "POST")]
    public class DeptByAuthJobsRequest : SiteMgrRequestBody
    {
        /// <summary>
        /// Fills {siteID} in the route, and so names the site whose departments are asked for.
        /// </summary>
        public int siteID { get; set; }
    }

    /// <summary>
    /// Carries the departments as a list.
    /// </summary>
    public class DeptByAuthJobsReply : PELDAVIKMessage<List<Department>> { }

    [Customer(CustomerType.DEFAULT)]
    [RestRoute("/data/sitemgr/services/BusinessUnit.asmx/GetAllJobsForSite?siteId={siteID}", "POST")]
    public class GetAllJobsForSiteRequest : SiteMgrRequestBody
    {
        public int siteID { get; set; }
    }

    public class GetAllJobsForSiteResponse : PELDAVIKMessage<List<PELDAVIKJob>> { }

    /// <summary>
    /// The jobs with the given ids; answered as Public.BusinessUnit.GetJobsResponse.
    /// </summary>
    [Customer(CustomerType.DEFAULT)]
    [RestRoute("/data/sitemgr/services/BusinessUnit.asmx/GetJobs?siteId={siteID}", "POST")]
    public class GetJobsRequest : SiteMgrRequestBody
    {
        public int siteID { get; set; }
        /// <summary>
        /// The ids of the jobs to return, next to the site in siteID.
        /// </summary>
        public int[] jobIDs { get; set; }
    }

    [Customer(CustomerType.DEFAULT)]
    [RestRoute("/data/sitemgr/services/BusinessUnit.asmx/GetSite?siteId={siteID}", "POST")]
    public class SiteRequest : SiteMgrRequestBody
    {
        public int siteID { get; set; }
    }

    /// <summary>
    /// The site settings come back as a list even though a single siteID is asked for.
    /// </summary>
    public class SiteReply : PELDAVIKMessage<List<PELDAVIKSiteSettings>> { }

    [Customer(CustomerType.DEFAULT)]
    [RestRoute("/data/sitemgr/services/BusinessUnit.asmx/GetWorkgroupsBySite?siteId={siteID}", "POST")]
    public class WorkgroupBySiteRequest : SiteMgrRequestBody
    {
        public int siteID { get; set; }
    }

    public class WorkgroupBySiteReply : PELDAVIKMessage<List<Workgroup>> { }
}
