/*
 * Declares the employee self-service calls for the caller's own info, employment details,
 * availability, schedules, timecards and pay summary, plus one site-manager call for employee
 * contact info. Most GET calls take no route value and declare no properties of their own. The two
 * write calls derive from the resource models themselves, so the resource's fields form the
 * request.
 */
using PELDAVIK.WFM.API.Attributes;
using PELDAVIK.WFM.API.Common.RequestBody;
using PELDAVIK.WFM.API.Enums;
using PELDAVIK.WFM.API.Public.Employee.Models;
using Siesta;

namespace PELDAVIK.WFM.API.Public.Employee
{
    [Customer(CustomerType.PELDAVIK)]
    [RestRoute("data/wfmess/api/v1-beta1/myinfo", HttpMethods.GET)]
    public class EmployeeInfoPublicApiRequest : ESSRequestBody
    {
    }

    /// <summary>
    /// The {EmployeeId} route value must come from the inherited MyInfoResource members, because
    /// this class declares none of its own.
    /// </summary>
    [Customer(CustomerType.PELDAVIK)]
    [RestRoute("data/wfmess/api/v1-beta1/myinfo/{EmployeeId}", HttpMethods.PUT)]
    public class SaveEmployeeInformationRequest : MyInfoResource
    {
    }

    public class EmployeeInformationResponse : PELDAVIKMessage<MyInfoResource>
    {
    }

    [Customer(CustomerType.PELDAVIK)]
    [RestRoute("/data/wfmess/api/v1-beta1/myEmploymentDetails", HttpMethods.GET)]
    public class EmploymentDetailsPublicApiRequest : ESSRequestBody
    {
    }

    public class EmploymentDetailsResponse : PELDAVIKMessage<MyEmployementDetailsResource>
    {
    }

    /// <summary>
    /// Call to get Availability.
    /// </summary>
    [Customer(CustomerType.PELDAVIK)]
    [RestRoute("data/wfmess/api/v1-beta1/myAvailability", HttpMethods.GET)]
    public class MyAvailabilityPublicApiRequest : ESSRequestBody
    {
    }

    public class MyAvailabilityPublicApiResponse : PELDAVIKMessage<MyAvailabilityResource>
    {
    }

    /// <summary>
    /// Call to get default Availability.
    /// </summary>
    [Customer(CustomerType.PELDAVIK)]
    [RestRoute("data/wfmess/api/v1-beta1/myAvailability/requests/default", HttpMethods.GET)]
    public class MyAvailabilityDefaultPublicApi : ESSRequestBody
    {
    }

    /// <summary>
    /// Call to get all Availability requests.
    /// </summary>
    [Customer(CustomerType.PELDAVIK)]
    [RestRoute("data/wfmess/api/v1-beta1/myAvailability/requests", HttpMethods.GET)]
    public class MyAvailabilityRequestListPublicApi : ESSRequestBody
    {
    }

    /// <summary>
    /// Sends an availability request by deriving from MyAvailabilityRequestResource, on the same
    /// path that the request-list GET uses.
    /// </summary>
    [Customer(CustomerType.PELDAVIK)]
    [RestRoute("data/wfmess/api/v1-beta1/myAvailability/requests", HttpMethods.POST)]
    public class MyAvailabilityPostRequest : MyAvailabilityRequestResource
    {
    }

    /// <summary>
    /// MyScheduleRequest
    /// </summary>
    [Customer(CustomerType.PELDAVIK)]
    [RestRoute("data/wfmess/api/v1-beta1/mySchedules/{calendarDate}", HttpMethods.GET)]
    public class MyScheduleRequest : ESSRequestBody
    {
        /// <summary>
        /// A string, not a DateTime, so whatever text is set here is what fills {calendarDate};
        /// this class does no formatting.
        /// </summary>
        public string calendarDate { get; set; }
    }

    public class MyScheduleResponsePublic : PELDAVIKMessage<PELDAVIKEmployeeSchedulePublic>
    {
    }

    [Customer(CustomerType.PELDAVIK)]
    [RestRoute("data/wfmess/api/v1-beta1/myTimecards/{calendarDate}", HttpMethods.GET)]
    public class MyTimecardRequest : ESSRequestBody
    {
        public string calendarDate { get; set; }
    }

    [Customer(CustomerType.PELDAVIK)]
    [RestRoute("/data/wfmsm/api/v1-beta1/{siteId}/employeesInfo/businessDate/{searchDate}", HttpMethods.GET)]
    public class EmployeeContactInfoRequest : SiteMgrRequestBody
    {
        //yyyy-mm-dd
        public string searchDate { get; set; }

        /// <summary>
        /// Unlike the other site-manager requests, siteId here is a string, so any text can fill
        /// the {siteId} route segment with no integer check.
        /// </summary>
        public string siteId { get; set; }
    }

    /// <summary>
    /// Call to get Employee's Timecard Pay Summary by pay period
    /// </summary>
    [Customer(CustomerType.PELDAVIK)]
    [RestRoute("data/wfmess/api/v1-beta1/myTimecardPaySummary/{businessDate}", HttpMethods.GET)]
    public class MyTimecardPaySummaryPublicApiRequest : ESSRequestBody
    {
        public string businessDate { get; set; }
    }
}
