/*
 * Binds a GET for all schedule-edit reasons of one site through ConsortiumRoute rather than
 * RestRoute. GetReasonsForSiteResponse returns them as PELDAVIKReasonResource items.
 */
using Siesta;
using Consortium.Model.Engine;
using Newtonsoft.Json;

using PELDAVIK.WFM.API.Common.SiestaLayer;
using PELDAVIK.WFM.API.Common.RequestBody;
using PELDAVIK.WFM.API.Common.ResponseHandler;
using PELDAVIK.WFM.API.Enums;
using PELDAVIK.WFM.API.Attributes;
using PELDAVIK.WFM.API.Public.Schedule.Models;

namespace PELDAVIK.WFM.API.Public.Schedule
{
    /// <summary>
    /// Request to get all reasons for the site
    /// </summary>
    [Customer(CustomerType.Group)]
    [ConsortiumRoute(@"data/wfmsm/api/v1-beta1/{siteId}/scheduleEditType/reasons", "GET")]
    public class GetReasonsForSiteRequest : SiteMgrRequestBody
    {
        /// <summary>
        /// The name matches the {siteId} placeholder in the route template.
        /// </summary>
        public int siteId { get; set; }      
    }
}
