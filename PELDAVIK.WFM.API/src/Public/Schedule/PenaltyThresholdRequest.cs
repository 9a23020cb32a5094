/*
 * Binds a GET, routed through ConsortiumRoute, for a site's penalty thresholds as of a date.
 * PenaltyThresholdResponse returns them as PELDAVIKPenaltyThresholdResource items.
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
    /// Request to get all penalty thresholds for the site
    /// </summary>
    [Customer(CustomerType.Group)]
    [ConsortiumRoute(@"data/wfmsm/api/v1-beta1/{siteId}/penaltyThresholds/effectiveDate/{effectiveDate}", "GET")]
    public class PenaltyThresholdRequest : SiteMgrRequestBody
    {
        public int siteId { get; set; }
        /// <summary>
        /// The date is passed as a string and placed into the path as given, and this class checks
        /// no date format.
        /// </summary>
        public string effectiveDate { get; set; }    
    }
}
