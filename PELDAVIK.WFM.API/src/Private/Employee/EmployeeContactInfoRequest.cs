/*
 * Defines four site-manager requests for employee contact information. The general request names
 * employees by an ID array and an optional timestamp. Two site-wide variants have the same fields
 * and differ only in route. The custom variant uses its own route for Custom customers. Two reply
 * types exist: one wraps PELDAVIKEmployeeContactInformation items, the other the extended custom
 * contact type.
 */
using PELDAVIK.WFM.API.Attributes;
using PELDAVIK.WFM.API.Common.RequestBody;
using PELDAVIK.WFM.API.Enums;
using Siesta;
using System;
using System.Collections.Generic;

namespace PELDAVIK.WFM.API.Private.Employee
{
    [RestRoute("/data/sitemgr/services/Employee.asmx/GetEmployeeContactInfo", "POST")]
    [Customer(CustomerType.General)]
    public class EmployeeContactInfoRequest : SiteMgrRequestBody
    {
        public string siteID { get; set; }
        public int[] employeeIDs;
        public DateTime? effectiveTimestamp;
    }

    /// <summary>
    /// Has the same fields as the general request, but siteID also matches the query placeholder
    /// and effectiveTimestamp is a string, so callers supply it already formatted.
    /// </summary>
    [RestRoute("/data/sitemgr/CustomServices/Employee.asmx/GetEmployeeContactInfo?siteId={siteID}", "POST")]
    [Customer(CustomerType.Custom)]
    public class CustomEmployeeContactInfoRequest : SiteMgrRequestBody
    {
        public string siteID { get; set; }
        public int[] employeeIDs;
        public string effectiveTimestamp;
    }

    [RestRoute("/data/sitemgr/services/Employee.asmx/GetEmployeeContactInfoByActiveAndHomeSite", "POST")]
    [Customer(CustomerType.General)]
    public class EmployeeContactInfoSiteMgrRequest : SiteMgrRequestBody
    {
        public string siteID { get; set; }
        public DateTime? effectiveTimestamp { get; set; }
    }

    [RestRoute("/data/sitemgr/services/Employee.asmx/GetEmployeeContactInfoByFutureActiveOrCurrentlyOnLeaveOfAbsenceAndHomeSite", "POST")]
    [Customer(CustomerType.General)]
    public class EmployeeContactInfoForSiteRequest : SiteMgrRequestBody
    {
        public string siteID { get; set; }
        public DateTime? effectiveTimestamp { get; set; }
    }

    public class EmployeeContactInfoResponse : PELDAVIKMessage<IEnumerable<PELDAVIKEmployeeContactInformation>>
    {

    }

    /// <summary>
    /// Each item carries the base contact fields plus availability entries, the shift strategy ID
    /// and name, and the department-filter flag.
    /// </summary>
    public class CustomEmployeeContactInfoResponse : PELDAVIKMessage<IEnumerable<global::PELDAVIK.WFM.API.Employee.Models.CustomPELDAVIKEmployeeContactInformation>>
    {

    }
}
