using System;
using System.Collections.Generic;
using PELDAVIK.WFM.API;
using PELDAVIK.WFM.API.Attributes;
using PELDAVIK.WFM.API.Enums;
using PELDAVIK.WFM.API.Common.RequestBody;
using Siesta;

namespace CustomServices
{
    /// <summary>
    /// Sent only for the BrivoNor customer; siteID fills the siteId query parameter of the route
    /// rather than the path.
    /// </summary>
    [Customer(CustomerType.BrivoNor)]
    [RestRoute("data/sitemgr/customServices/Schedule.asmx/FilterEmployeeIDsForApprovals?siteId={siteID}", "POST")]
    public class BrivoNorFilterEmployeeIDsForApprovals : SiteMgrRequestBody
    {
        public int siteID { get; set; }
        public DateTime startDate { get; set; }
        public DateTime endDate { get; set; }
        public String filterType { get; set; }
        /// <summary>
        /// Ids chosen for the filter named by filterType; an empty list is sent as is and its
        /// effect is decided by the service.
        /// </summary>
        public List<int> selectedFilterIDs { get; set; }
        public List<int> employeeIDs { get; set; }
    }

    /// <summary>
    /// The reply body is a bare list of employee ids, the subset of employeeIDs the service kept.
    /// </summary>
    public class BrivoNorFilteredEmployeeIDsForApprovalseReply : PELDAVIKMessage<List<int>>
    {
    }
}
