/*
 * Fetches employment details with a GET to the ESS EmploymentDetails API, sending only a site ID.
 * The reply wraps a single PELDAVIKEmployeeDetailsByHomeSite.
 */
using PELDAVIK.WFM.API.Attributes;
using PELDAVIK.WFM.API.Common.RequestBody;
using PELDAVIK.WFM.API.Enums;
using PELDAVIK.WFM.API.Shared.Models.Employee;
using Siesta;

namespace PELDAVIK.WFM.API
{
    [CustomerAttribute(CustomerType.DEFAULT)]
    [RestRoute("/data/ess/api/EmploymentDetails", RestRoute.Method.GET)]
    public class EmploymentDetailsRequest : ESSRequestBody
    {
        public string siteId { get; set; }
    }

	public class EmploymentDetailsResponse : PELDAVIKMessage<PELDAVIKEmployeeDetailsByHomeSite> {}
}
