/*
 * Describes a POST that asks the ESS TnA service for client settings; siteId is its only field
 * beyond those it inherits from ESSRequestBody.
 */
using PELDAVIK.WFM.API.Attributes;
using PELDAVIK.WFM.API.Common.RequestBody;
using PELDAVIK.WFM.API.Enums;
using PELDAVIK.WFM.API.TnA.Models;
using Siesta;

namespace PELDAVIK.WFM.API
{
    [CustomerAttribute(CustomerType.DEFAULT)]
    [RestRoute("/data/ess/services/TnA.asmx/GetClientSettings", RestRoute.Method.POST)]
    public class ClientSettingsRequest : ESSRequestBody
    {
        public string siteId { get; set; }
    }
}
