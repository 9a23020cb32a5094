/*
 * Describes a GET for a site's penalty thresholds through ConsortiumRoute, with the int siteID
 * matching the {siteID} query placeholder. The reply type derives from
 * List<PELDAVIKPenaltyThreshold>, so list operations apply to it directly.
 */
using System.Collections.Generic;

using PELDAVIK.WFM.API.Common.RequestBody;
using PELDAVIK.WFM.API.Attributes;
using PELDAVIK.WFM.API.Enums;
using Consortium.Model.Engine;

using PELDAVIK.WFM.API.Schedule.Models;
using PELDAVIK.WFM.API.Private;
using PELDAVIK.WFM.API.Serialization;

namespace PELDAVIK.WFM.API.Private.Schedule
{
    [ConsortiumRoute("data/sitemgr/api/vbeta1/PenaltyThreshold?siteId={siteID}", "GET")]
    [Customer(CustomerType.General)]
    public class PenaltyThresholdRequest : SiteMgrRequestBody
    {
        public int siteID { get; set; }
    }
    
    /// <summary>
    /// The response is a bare list instead of a PELDAVIKMessage wrapper.
    /// </summary>
    public class PenaltyThresholdResponse : List<PELDAVIKPenaltyThreshold>
    {

    }
}
