/*
 * Request and reply for the customer's site lookup, posted with store IDs and a site name; the
 * reply gives back an array of CustomSite pairs of site ID and description.
 */
using System;
using Siesta;

namespace PELDAVIK.WFM.API.CustomServices.Models
{
    /// <summary>The customer's descriptions of the stores a module may open.</summary>
    [RestRoute("/data/ess/customservices/Sites.asmx/GetSites", "POST")]
    public class CustomGetSitesRequest
    {
        public string[] storeIDs { get; set; }
        public string siteName { get; set; }
    }

    public class CustomGetSitesResponse
    {
        public CustomSite[] data { get; set; }
    }

    public class CustomSite
    {
        public string siteId { get; set; }
        public string siteDescription { get; set; }
    }
}
