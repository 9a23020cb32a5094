/*
 * Describes a GET call for a site's settings, selected by the integer siteID in the route.
 */
using PELDAVIK.WFM.API.Attributes;
using PELDAVIK.WFM.API.Common.RequestBody;
using PELDAVIK.WFM.API.Enums;
using Siesta;

namespace PELDAVIK.WFM.API
{
    [Customer(CustomerType.PELDAVIK)]
    [RestRoute("/data/wfmsm/api/v1-beta1/{siteID}/siteInfo", "GET")]
    public class PublicSiteRequest : SiteMgrRequestBody
    {
        public int siteID { get; set; }
    }
}
