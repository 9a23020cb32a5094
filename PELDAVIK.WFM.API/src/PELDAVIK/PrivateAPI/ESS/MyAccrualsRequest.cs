/*
 * Defines three request and response pairs for employee self-service time off. They fetch accrual
 * balances for one business date, time-off requests within an optional date range, and a single
 * request by id. Each request posts its siteId into the route's {siteId} placeholder, and each
 * response wraps its payload in PELDAVIKMessage.
 */
using PELDAVIK.WFM.API.Attributes;
using PELDAVIK.WFM.API.Common.RequestBody;
using PELDAVIK.WFM.API.Enums;
using PELDAVIK.WFM.API.PELDAVIK.PrivateAPI.ESS.Models;
using Siesta;
using System;
using System.Collections.Generic;

namespace PELDAVIK.WFM.API.PELDAVIK.PrivateAPI.ESS
{
    [Customer(CustomerType.Private)]
    [RestRoute("/data/ess/services/TimeOffRequest.asmx/GetEmployeeAccruals?siteId={siteId}", "POST")]
    public class MyAccrualsRequest : ESSRequestBody
    {
        public string siteId { get; set; }

        /// <summary>
        /// The date we want to get the accruals for
        /// </summary>
        public DateTime businessDate { get; set; }
    }

    public class MyAccrualsResponse : PELDAVIKMessage<IEnumerable<PELDAVIKEmployeeAccrual>>
    {
    }
    
    [Customer(CustomerType.Private)]
    [RestRoute("/data/ess/services/TimeOffRequest.asmx/GetRequests?siteId={siteId}", "POST")]
    public class MyHolidayRequest : ESSRequestBody
    {
        public string siteId { get; set; }
        /// <summary>
        /// Both bounds are nullable, and no default is set here when either is left out.
        /// </summary>
        public DateTime? startDate { get; set; }
        public DateTime? endDate { get; set; }
    }

    public class MyHolidayResponse : PELDAVIKMessage<IEnumerable<PELDAVIKEmployeeHolidayRequest>>
    {
    }
    
    [Customer(CustomerType.Private)]
    [RestRoute("data/ess/services/TimeOffRequest.asmx/GetRequest?siteId={siteId}", "POST")]
    public class MyTimeOffRequest : ESSRequestBody
    {
        public string siteId { get; set; }
        /// <summary>
        /// Typed long to match the long ID on PELDAVIKEmployeeHolidayRequest.
        /// </summary>
        public long requestID { get; set; }
    }

    /// <summary>
    /// Although it asks for one id, the payload is typed as a sequence of holiday requests, so
    /// callers take the element from the collection.
    /// </summary>
    public class MyTimeOffResponse : PELDAVIKMessage<IEnumerable<PELDAVIKEmployeeHolidayRequest>>
    {
    }
}
