/*
 * Binds the manager-side feature-configuration GET for a single site, with SiteMgrRequestBody as
 * its base.
 */
using Siesta;
using Newtonsoft.Json;

using PELDAVIK.WFM.API.Common.SiestaLayer;
using PELDAVIK.WFM.API.Common.RequestBody;
using PELDAVIK.WFM.API.Common.ResponseHandler;
using PELDAVIK.WFM.API.Enums;
using PELDAVIK.WFM.API.Attributes;
using PELDAVIK.WFM.API.Shared.Models.Configuration;

namespace PELDAVIK.WFM.API.Public.Configuration
{
    [Customer(CustomerType.Group)]
    [RestRouteAttribute(@"/data/wfmsm/api/v1-beta1/{siteId}/featureConfigs", "GET")]
    public class GetMGRFeatureConfigurationRequest : SiteMgrRequestBody
    {
        /// <summary>
        /// The name matches the {siteId} placeholder in the route template, so keep the two in
        /// step.
        /// </summary>
        public int siteId { get; set; }
    }
}
