using PELDAVIK.WFM.API.Attributes;
using PELDAVIK.WFM.API.Enums;
using PELDAVIK.WFM.API.Common.RequestBody;
using Siesta;

namespace CustomServices
{
    /// <summary>
    /// Sent only for the BrivoNor customer, as a POST with siteID carried in the body because the
    /// route has no placeholder.
    /// </summary>
    [Customer(CustomerType.BrivoNor)]
    [RestRoute("data/sitemgr/customServices/Schedule.asmx/GetWorkgroupJobsBySiteID", "POST")]
    public class BrivoNorGetAllJobsForSiteRequest : SiteMgrRequestBody
    {
        public int siteID { get; set; }
    }   
}
