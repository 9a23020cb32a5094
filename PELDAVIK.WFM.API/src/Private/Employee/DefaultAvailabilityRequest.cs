using PELDAVIK.WFM.API.Attributes;
using PELDAVIK.WFM.API.Common.RequestBody;
using PELDAVIK.WFM.API.Enums;
using Siesta;
using System.Collections.Generic;

namespace PELDAVIK.WFM.API.Private.Employee
{

    /// <summary>
    /// The reply wraps a sequence of PELDAVIKEmployeeDefaultAvailability for the site given as a
    /// string.
    /// </summary>
    [RestRoute("/data/ess/services/Employee.asmx/GetDefaultAvailabilityRequest", "POST")]
    [Customer(CustomerType.General)]
    public class DefaultAvailabilityRequest : ESSRequestBody
    {
        public string siteId { get; set; }
    }

    public class DefaultAvailabilityResponse : PELDAVIKMessage<IEnumerable<PELDAVIKEmployeeDefaultAvailability>>
    {
    }

}
