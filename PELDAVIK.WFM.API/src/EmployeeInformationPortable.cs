/*
 * Request and response types for reading and saving employee information. For the DEFAULT customer
 * type, a read goes through the EmployeeInformation REST API by id, and a save is a PUT whose body
 * is the employee record itself. The ExpressCustom variant posts to an ASMX service instead and
 * gets back a list rather than one record. Save requests add siteId to the fields inherited from
 * the record type.
 */
using System.Collections.Generic;
using PELDAVIK.WFM.API.Attributes;
using PELDAVIK.WFM.API.Common.RequestBody;
using PELDAVIK.WFM.API.Employee.Models;
using PELDAVIK.WFM.API.Enums;
using PELDAVIK.WFM.API.Shared.Models.Employee;
using Siesta;

namespace PELDAVIK.WFM.API
{
    /// <summary>
    /// Holds siteId for both read requests, so they differ only in route and customer type.
    /// </summary>
    public abstract class EmployeeInformationRequestBase : ESSRequestBody
    {
        public string siteId { get; set; }
    }

    [CustomerAttribute(CustomerType.DEFAULT)]
    [RestRoute("/data/ess/api/EmployeeInformation/{id}?id={id}&siteId={siteId}", RestRoute.Method.GET)]
    public class EmployeeInformationRequest : EmployeeInformationRequestBase
    {
        /// <summary>
        /// Used twice in the route: once as the path segment and again as the id query parameter.
        /// </summary>
        public string id { get; set; }
    }

    [CustomerAttribute(CustomerType.ExpressCustom)]
    [RestRoute("/data/ess/services/Employee.asmx/GetEmployeeContactInfoByActiveAndHomeSite?siteId={siteId}", RestRoute.Method.POST)]
    public class EmployeeInformationRequestV2012 : EmployeeInformationRequestBase {}

    /// <summary>
    /// The body derives from the same PELDAVIKEmployeeInfoByHomeSite type that
    /// EmployeeInformationResponse returns, so the fields of a fetched record can be sent back with
    /// siteId added.
    /// </summary>
    [CustomerAttribute(CustomerType.DEFAULT)]
    [RestRoute("/data/ess/api/EmployeeInformation/{ID}?siteId={siteId}", RestRoute.Method.PUT)]
    public class SaveEmployeeInformationRequest : PELDAVIKEmployeeInfoByHomeSite
    {
        public string siteId { get; set; }
    }

    /// <summary>
    /// Same route and method as SaveEmployeeInformationRequest; only the record type it derives
    /// from differs.
    /// </summary>
    [CustomerAttribute(CustomerType.DEFAULT)]
    [RestRoute("/data/ess/api/EmployeeInformation/{ID}?siteId={siteId}", RestRoute.Method.PUT)]
    public class SaveEmployeeInformationRequestV20182 : PELDAVIKEmployeeInfoByHomeSiteRequestV20182
    {
        public string siteId { get; set; }
    }

    public class EmployeeInformationResponse : PELDAVIKMessage<PELDAVIKEmployeeInfoByHomeSite> {}

    /// <summary>
    /// Carries a list, unlike the single record in EmployeeInformationResponse.
    /// </summary>
    public class EmployeeInformationResponseV2012 : PELDAVIKMessage<List<PELDAVIKEmployeeInfoByHomeSiteV2012>> { }

    public class EmployeeInformationResponseV20182 : PELDAVIKMessage<PELDAVIKEmployeeInfoByHomeSiteRequestV20182> {}
}
