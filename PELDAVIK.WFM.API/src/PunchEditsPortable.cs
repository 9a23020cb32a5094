/*
 * Posts to the ESS TnA service for punch edits at a site, carrying a status code and an optional
 * date. The reply is a list of PELDAVIKPunchEdit records.
 */
using System;
using System.Collections.Generic;
using PELDAVIK.WFM.API.Attributes;
using PELDAVIK.WFM.API.Common.RequestBody;
using PELDAVIK.WFM.API.Enums;
using PELDAVIK.WFM.API.TnA.Models;
using Siesta;

namespace PELDAVIK.WFM.API
{
    [CustomerAttribute(CustomerType.DEFAULT)]
    [RestRoute("/data/ess/services/TnA.asmx/GetPunchEdits", RestRoute.Method.POST)]
    public class PunchEditsRequest : ESSRequestBody
    {
        public string siteId { get; set; }
        public string statusCode { get; set; }
        /// <summary>
        /// Nullable, so the request can be sent without a date.
        /// </summary>
        public DateTime? date { get; set; }
    }

	public class PunchEditsResponse : PELDAVIKMessage<List<PELDAVIKPunchEdit>> {}
}
