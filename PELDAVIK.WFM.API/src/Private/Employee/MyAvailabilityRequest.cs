/*
 * ESS POST to GetMyAvailability carrying only a string site ID. The reply wraps one
 * PELDAVIKEmployeeAvailabilityRequestInfo object from the shared availability models rather than a
 * list.
 */
using System.Xml.Serialization;
using PELDAVIK.WFM.API.Common.RequestBody;
using PELDAVIK.WFM.API.Attributes;
using PELDAVIK.WFM.API.Enums;
using Siesta;
using PELDAVIK.WFM.API.Serialization;
using PELDAVIK.WFM.API.Shared.Models.Employee.Availability;

namespace PELDAVIK.WFM.API.Private.Employee
{
    [RestRoute("/data/ess/services/Employee.asmx/GetMyAvailability", "POST")]
    [Customer(CustomerType.General)]
    public class MyAvailabilityRequest : ESSRequestBody
    {
        public string siteId { get; set; }
    }

    public class MyAvailabilityResponse : PELDAVIKMessage<PELDAVIKEmployeeAvailabilityRequestInfo>
    {
    }
}
