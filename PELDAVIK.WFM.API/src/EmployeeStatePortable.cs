/*
 * Looks up states for a country with a GET to the ESS State API. The route has no placeholders,
 * and the reply is a list of PELDAVIKEmployeeInfoCountry entries.
 */
using System.Collections.Generic;
using PELDAVIK.WFM.API.Attributes;
using PELDAVIK.WFM.API.Common.RequestBody;
using PELDAVIK.WFM.API.Enums;
using PELDAVIK.WFM.API.Shared.Models.Employee;
using Siesta;

namespace PELDAVIK.WFM.API
{
    [CustomerAttribute(CustomerType.DEFAULT)]
    [RestRoute("/data/ess/api/State", RestRoute.Method.GET)]
    public class EmployeeStateRequest : ESSRequestBody
    {
        public string countryID { get; set; }
        public string siteId { get; set; }
    }
	public class EmployeeStateResponse : PELDAVIKMessage<List<PELDAVIKEmployeeInfoCountry>> {}
}
