/*
 * Describes a GET call for the timecards at a site on one date, with siteID and the string
 * dateFormatted filling the route. The response, unlike the others here, overrides
 * AttemptToFlatten to return false.
 */
using PELDAVIK.WFM.API.Attributes;
using PELDAVIK.WFM.API.Common.RequestBody;
using PELDAVIK.WFM.API.Enums;
using PELDAVIK.WFM.API.Public.TimeAndAttendance.Models;
using Siesta;

namespace PELDAVIK.WFM.API.Public.TimeAndAttendance
{
    [Customer(CustomerType.PELDAVIK)]
    [RestRoute("/data/wfmsm/api/v1-beta1/{siteID}/timecards/{dateFormatted}", HttpMethods.GET)]
    public class GetSiteTimecardsRequest : SiteMgrRequestBody
    {
        public int siteID { get; set; }

        public string dateFormatted { get; set; }
    }

    public class GetSiteTimecardsResponse : PELDAVIKMessage<SiteTimeCardsModel>
    {
        protected override bool AttemptToFlatten { get { return false; } }
    }
}
