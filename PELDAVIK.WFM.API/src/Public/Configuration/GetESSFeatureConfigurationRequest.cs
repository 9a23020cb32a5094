/*
 * Binds the ESS feature-configuration GET. Unlike the manager variant, it derives from
 * ESSRequestBody and its route has no site segment, so it carries no properties.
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
    [RestRouteAttribute(@"/data/wfmess/api/v1-beta1/featureConfigs", "GET")]
    public class GetESSFeatureConfigurationRequest : ESSRequestBody
    { }
}
