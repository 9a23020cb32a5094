/*
 * Describes two feature-configuration calls for a site: a POST on the site-manager service, with
 * siteId also matching the {siteId} query placeholder, and a GET on the ESS API. Both send an int
 * site ID. The reply type wraps a sequence of PELDAVIKConfig records.
 */
using PELDAVIK.WFM.API.Attributes;
using PELDAVIK.WFM.API.Common.RequestBody;
using PELDAVIK.WFM.API.Enums;
using PELDAVIK.WFM.API.Shared.Models.Configuration;
using Siesta;
using System.Collections.Generic;

namespace PELDAVIK.WFM.API.Private.Configuration
{
    [RestRoute("data/sitemgr/services/FeatureConfiguration.asmx/GetFeatureConfiguration?siteId={siteId}", "POST")]
    [Customer(CustomerType.General)]
    public class GetMGRFeatureConfigurationRequest : SiteMgrRequestBody
    {
        public int siteId { get; set; }
    }

    [RestRoute("data/ess/api/featureconfiguration", "GET")]
    [Customer(CustomerType.General)]
    public class GetESSFeatureConfigurationRequest : ESSRequestBody
    {
        public int siteId { get; set; }
    }

    public class GetFeatureConfigurationReply : PELDAVIKMessage<IEnumerable<PELDAVIKConfig>>
    {

    }
}
